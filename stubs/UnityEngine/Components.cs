// Stand-in for the Unity engine's built-in components and assets (UnityEngine.dll is not to be had
// here): cameras, colliders, renderers, materials, texts and sound, with only the members the
// game's scripts call. Art and sound are names only.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The first camera on a scene object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.SceneObjects()) {
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled && g.CompareTag("MainCamera")) {
						return c;
					}
				}
				return null;
			}
		}

		float UnitsPerPixel { get { return orthographicSize * 2 / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (screen.x - Screen.width / 2f) * UnitsPerPixel, p.y + (screen.y - Screen.height / 2f) * UnitsPerPixel, p.z + screen.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector3(Screen.width / 2f + (world.x - p.x) / UnitsPerPixel, Screen.height / 2f + (world.y - p.y) / UnitsPerPixel, world.z - p.z);
		}

		/// <summary>Orthographic: the ray starts at the screen point on the camera's plane and runs along +z.</summary>
		public Ray ScreenPointToRay(Vector3 screen)
		{
			Vector3 w = ScreenToWorldPoint(new Vector3(screen.x, screen.y, 0));
			return new Ray(w, Vector3.forward);
		}
	}

	/// <summary>A box in world units about the object's position, tested in x and y.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = Vector3.one;
		public Vector3 center;

		internal bool Contains(float x, float y)
		{
			Vector3 c = transform.position + center;
			return x >= c.x - size.x / 2 && x <= c.x + size.x / 2 && y >= c.y - size.y / 2 && y <= c.y + size.y / 2;
		}
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;

		public Material() { }

		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTextureOffset = source.mainTextureOffset;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		internal Material shared;
		[System.NonSerialized] bool ownsMaterial;

		/// <summary>Like Unity, the first read gives this renderer its own copy of a shared material.</summary>
		public Material material
		{
			get
			{
				if (shared != null && !ownsMaterial) {
					shared = new Material(shared);
					ownsMaterial = true;
				}
				return shared;
			}
			set
			{
				shared = value;
				ownsMaterial = false;
			}
		}

		public Material sharedMaterial { get { return shared; } set { material = value; } }
	}

	public class LineRenderer : Renderer
	{
		internal Vector3[] positions = new Vector3[0];
		internal float startWidth, endWidth;

		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount(int count) { System.Array.Resize(ref positions, count); }
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class TrailRenderer : Renderer { }
	public class ParticleRenderer : Renderer { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		public bool playOnAwake = true;
		[System.NonSerialized] bool playing;
		internal readonly List<AudioClip> oneShots = new List<AudioClip>();

		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip oneShot) { oneShots.Add(oneShot); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour { }

	public class TextMesh : Component
	{
		public string text = "";
	}
}
