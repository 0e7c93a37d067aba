// Stand-in for the outside script library SpriteManager: sprites bound to game objects, each
// showing one cell (lowerLeftUV) of a sheet, and UV animations that step through cells as game
// time passes. Nothing is drawn; the host prints each sprite's cell.
using System.Collections.Generic;
using UnityEngine;

public class SpriteManager : MonoBehaviour
{
	public readonly List<Sprite> sprites = new List<Sprite>();

	public Sprite AddSprite(GameObject client, float width, float height, Vector2 lowerLeftUV, Vector2 uvDimensions, bool billboarded)
	{
		Sprite sprite = new Sprite();
		sprite.client = client;
		sprite.lowerLeftUV = lowerLeftUV;
		sprites.Add(sprite);
		return sprite;
	}

	public void RemoveSprite(Sprite sprite)
	{
		sprites.Remove(sprite);
	}

	void Update()
	{
		foreach (Sprite sprite in sprites) {
			sprite.Step(Time.deltaTime);
		}
	}
}

public class Sprite
{
	public GameObject client;
	public Vector2 lowerLeftUV;
	private readonly List<UVAnimation> animations = new List<UVAnimation>();
	private UVAnimation playing;
	private float elapsed;

	public void AddAnimation(UVAnimation animation)
	{
		animations.Add(animation);
	}

	public void PlayAnim(string name)
	{
		playing = animations.Find(a => a.name == name);
		elapsed = 0;
		if (playing != null && playing.frames.Length > 0) {
			lowerLeftUV = playing.frames[0];
		}
	}

	internal void Step(float deltaTime)
	{
		if (playing == null || playing.frames.Length == 0) {
			return;
		}
		elapsed += deltaTime;
		int count = playing.frames.Length;
		// One cycle runs forward, or forward and back when loopReverse is set.
		int cycle = playing.loopReverse ? 2 * count - 2 : count;
		int step = (int)(elapsed * playing.framerate);
		int cycles = step / System.Math.Max(cycle, 1);
		// loopCycles: -1 loops forever, 0 plays once, n plays n more times.
		if (playing.loopCycles >= 0 && cycles > playing.loopCycles) {
			lowerLeftUV = playing.frames[playing.loopReverse ? 0 : count - 1];
			playing = null;
			return;
		}
		int index = step % System.Math.Max(cycle, 1);
		lowerLeftUV = playing.frames[index < count ? index : cycle - index];
	}
}

public class UVAnimation
{
	public string name;
	public int loopCycles;
	public bool loopReverse;
	public float framerate;
	public Vector2[] frames = new Vector2[0];

	/// <summary>The cells of a sheet, left to right then row by row downwards from start.</summary>
	public Vector2[] BuildUVAnim(Vector2 start, Vector2 cellSize, int columns, int rows, int totalCells, float fps)
	{
		framerate = fps;
		frames = new Vector2[System.Math.Min(totalCells, columns * rows)];
		for (int i = 0; i < frames.Length; i++) {
			frames[i] = new Vector2(start.x + (i % columns) * cellSize.x, start.y - (i / columns) * cellSize.y);
		}
		return frames;
	}
}
