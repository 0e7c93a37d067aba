// Stand-in for the Unity engine's static services (UnityEngine.dll is not to be had here): time,
// input, screen, physics rays, immediate-mode GUI, preferences, scene loading and logging, with
// only the members the game's scripts call. The host feeds input through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now;
		/// <summary>
		/// Fixed at 0.02 for every frame, where Unity reports the scaled time the last frame really
		/// took.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
		public static float time { get { return (float)now; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 whatever the display, unlike Unity, which reports the current
		/// resolution.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum KeyCode { None, F }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
	}

	public static class Input
	{
		internal static Vector3 mouse;
		internal static bool held, pressed, released;
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// Only button 0 is reported, so any other button always reads false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && pressed; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && released; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }

		/// <summary>
		/// An axis that was never fed gives 0 here, where Unity throws an ArgumentException for an
		/// axis not set up in the Input Manager.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static Touch[] touches { get { return touchList; } }
		public static int touchCount { get { return touchList.Length; } }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>Every enabled collider, triggers included, whose box lies under the ray (along +z).</summary>
		public static RaycastHit[] RaycastAll(Ray ray, float distance)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject g in Engine.SceneObjects()) {
				Collider c = g.collider;
				if (c != null && c.enabled && c.Contains(ray.origin.x, ray.origin.y)) {
					float z = g.transform.position.z - ray.origin.z;
					if (z <= distance) {
						RaycastHit hit = new RaycastHit();
						hit.collider = c;
						hit.point = new Vector3(ray.origin.x, ray.origin.y, g.transform.position.z);
						hits.Add(hit);
					}
				}
			}
			return hits.ToArray();
		}
	}

	public class GUIStyle { }

	public class GUISkin { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin = new GUISkin();

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Engine.Drawn("window " + text);
			func(id);
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Engine.Drawn("scroll " + scrollPosition.x.ToString("F1") + " " + scrollPosition.y.ToString("F1"));
			return scrollPosition;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, bool alwaysShowHorizontal, bool alwaysShowVertical)
		{
			return BeginScrollView(position, scrollPosition, viewRect);
		}

		public static void EndScrollView() { }
	}

	public static class GUILayout
	{
		public static void Box(string text) { Engine.Drawn("box " + text); }
		public static void Box(string text, GUIStyle style) { Box(text); }
		public static void Box(Texture image, GUIStyle style) { Engine.Drawn("box " + (image == null ? "" : image.name)); }
		public static void BeginHorizontal() { }
		public static void EndHorizontal() { }
		public static void BeginVertical() { }
		public static void EndVertical() { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
	}

	/// <summary>Preferences kept in one KEY=VALUE text file: $PLAYER_PREFS, else PlayerPrefs.txt here.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYER_PREFS");
				return string.IsNullOrEmpty(path) ? "PlayerPrefs.txt" : path;
			}
		}

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null) {
					values = new Dictionary<string, string>();
					if (File.Exists(FilePath)) {
						foreach (string line in File.ReadAllLines(FilePath)) {
							int eq = line.IndexOf('=');
							if (eq > 0) {
								values[line.Substring(0, eq)] = line.Substring(eq + 1);
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			string s;
			int value;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			string s;
			return Values.TryGetValue(key, out s) ? s : "";
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values) {
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(FilePath, lines);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.sceneName; } }
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
		public static void LoadLevel(int index) { Engine.pendingScene = Engine.SceneName(index); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("ERROR: " + message); }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.SocialPlatforms
{
	// GameState imports this namespace; a namespace of another assembly is seen only with a type in it.
	public interface ISocialPlatform { }
}
