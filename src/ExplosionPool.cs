using UnityEngine;
using System.Collections;

/// <summary>
/// Reuses explosion objects the way BulletPool reuses bullets: an explosion is put at the hit,
/// plays its animation once through the SM_Explosion sprite manager, and goes back to its pool.
/// </summary>
public class ExplosionPool : MonoBehaviour
{
	public GameObject smallExplosion;
	public GameObject bigExplosion;

	private ArrayList smallExplosionPool = new ArrayList();
	private ArrayList bigExplosionPool = new ArrayList();
	private Vector3 explosionPoolHiddenPosition = new Vector3(0, 0, -100);

	private static float FRAME_RATE = 16;
	private static int FRAME_COUNT = 16;

	/// <summary>
	/// For a hit that did not kill.
	/// </summary>
	public void IgniteSmallExplosion(Vector3 position)
	{
		Ignite(smallExplosion, smallExplosionPool, position, 1, 1.41f);
	}

	/// <summary>
	/// For a kill.
	/// </summary>
	public void IgniteBigExplosion(Vector3 position)
	{
		Ignite(bigExplosion, bigExplosionPool, position, 2, 2.82f);
	}

	private void Ignite(GameObject explosionPrefab, ArrayList explosionPool, Vector3 position, float width, float height)
	{
		GameObject explosion;
		if(explosionPool.Count > 0) {
			explosion = (GameObject) explosionPool[0];
			explosionPool.RemoveAt(0);
			explosion.transform.position = position;
		} else {
			explosion = (GameObject) Instantiate(explosionPrefab, position, Quaternion.identity);
		}

		// As ExplosionManager does: 4 x 4 cells from the top-left, here played once.
		SpriteManager sm = UIGoodies.FindSpriteManager("SM_Explosion");
		Sprite sprite = sm.AddSprite(explosion, width, height, new Vector2(0, 0), new Vector2(0.25f, 0.25f), false);
		UVAnimation anim = new UVAnimation();
		anim.name = "explosion";
		anim.loopCycles = 0;
		anim.loopReverse = false;
		anim.framerate = FRAME_RATE;
		anim.BuildUVAnim(new Vector2(0, 3.0f/4), new Vector2(1.0f/4, 1.0f/4), 4, 4, FRAME_COUNT, anim.framerate);
		sprite.AddAnimation(anim);
		sprite.PlayAnim("explosion");

		StartCoroutine(PushBackToPool(explosion, sprite, sm, explosionPool));
	}

	private IEnumerator PushBackToPool(GameObject explosion, Sprite sprite, SpriteManager sm, ArrayList explosionPool)
	{
		yield return new WaitForSeconds(FRAME_COUNT / FRAME_RATE);
		sm.RemoveSprite(sprite);
		explosion.transform.position = explosionPoolHiddenPosition;
		explosionPool.Add(explosion);
	}
}
