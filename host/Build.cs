// Helpers for the scene builders: placeholder art and sound (names only), cameras, buttons, texts.
using UnityEngine;

namespace Host
{
	static class Build
	{
		public static Material Material(string name)
		{
			Material m = new Material();
			m.name = name;
			return m;
		}

		public static AudioClip Clip(string name)
		{
			AudioClip c = new AudioClip();
			c.name = name;
			return c;
		}

		public static GameObject Object(string name, float x, float y, Transform parent = null)
		{
			GameObject g = new GameObject(name);
			if (parent != null) {
				g.transform.parent = parent;
			}
			g.transform.localPosition = new Vector3(x, y, 0);
			return g;
		}

		/// <summary>The orthographic main camera, 10 units in front of the scene, looking along +z.</summary>
		public static Camera MainCamera(float size = 5)
		{
			GameObject g = Object("Main Camera", 0, 0);
			g.transform.position = new Vector3(0, 0, -10);
			g.tag = "MainCamera";
			Camera camera = g.AddComponent<Camera>();
			camera.orthographicSize = size;
			return camera;
		}

		/// <summary>A visible, clickable box: renderer with a placeholder material, and a collider.</summary>
		public static GameObject Button(string name, float x, float y, Transform parent = null, float width = 2, float height = 0.8f)
		{
			GameObject g = Object(name, x, y, parent);
			g.AddComponent<Renderer>().material = Material(name);
			g.AddComponent<Collider>().size = new Vector3(width, height, 1);
			return g;
		}

		public static T Button<T>(string name, float x, float y, Transform parent = null) where T : Component
		{
			return Button(name, x, y, parent).AddComponent<T>();
		}

		/// <summary>Sets an inspector value by field name, as the editor does for numbered fields.</summary>
		public static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field).SetValue(target, value);
		}

		public static GUIText Text(string name, string text = "", Transform parent = null)
		{
			GUIText guiText = Object(name, 0, 0, parent).AddComponent<GUIText>();
			guiText.text = text;
			return guiText;
		}
	}
}
