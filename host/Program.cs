// The start: runs the game's scenes on the engine stand-in and takes typed commands, one a line,
// from standard input (see README). End of input quits like "quit".
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		/// <summary>
		/// Numbers are read and written with '.' as the decimal point whatever the machine's
		/// culture, so "0.5" always parses.
		/// </summary>
		static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		public static void Main()
		{
			Run(Console.In, Console.Out);
		}

		public static void Run(TextReader input, TextWriter output)
		{
			Scenes.Register();
			// Loads the first registered scene and runs one frame before the first command is
			// read.
			Engine.LoadScene(Engine.Scenes[0]);
			Engine.Frame();
			string line;
			while ((line = input.ReadLine()) != null) {
				// Drops everything from '#' on. A null separator splits on any whitespace, so
				// "click  Play # go" gives ["click", "Play"].
				int hash = line.IndexOf('#');
				string[] words = (hash >= 0 ? line.Substring(0, hash) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) {
					continue;
				}
				if (words[0] == "quit") {
					break;
				}
				try {
					Command(words, output);
				} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
					output.WriteLine("? " + line.Trim());
				}
			}
			// Runs after "quit" and also at the end of input.
			PlayerPrefs.Save();
		}

		static float Number(string word) { return float.Parse(word, Invariant); }

		static void Frames(float seconds)
		{
			// Turns seconds into a frame count, rounded to the nearest. With a frame time of 0.02,
			// "wait 1" runs 50 frames. Zero or a negative value runs none.
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) {
				Engine.Frame();
			}
		}

		static void Command(string[] words, TextWriter output)
		{
			switch (words[0]) {
			case "wait":
				Frames(Number(words[1]));
				break;
			case "click":
				// With exactly two numbers after "click" it clicks that world point; otherwise
				// words[1] names an object. A miss prints "no object" and nothing is clicked.
				Vector3? target = words.Length == 3 ? new Vector3(Number(words[1]), Number(words[2]), 0) : Where(words[1], output);
				if (target.HasValue) {
					Vector3 screen = Camera.main.WorldToScreenPoint(target.Value);
					// Presses for one frame, releases, and then gives two more frames for the
					// release to take effect.
					Engine.Mouse(screen, true);
					Engine.Frame();
					Engine.Mouse(screen, false);
					Engine.Frame();
					Engine.Frame();
				}
				break;
			case "drag":
				Vector3? from = Where(words[1], output);
				if (from.HasValue) {
					Vector3 start = Camera.main.WorldToScreenPoint(from.Value);
					Vector3 end = Camera.main.WorldToScreenPoint(new Vector3(Number(words[2]), Number(words[3]), 0));
					Engine.Mouse(start, true);
					Engine.Frame();
					Engine.Frame();
					// Moves in five even steps. Step 1 is 20 % of the way and step 5 reaches the
					// end, with the button held throughout.
					for (int i = 1; i <= 5; i++) {
						Engine.Mouse(Vector3.Lerp(start, end, i / 5f), true);
						Engine.Frame();
					}
					Engine.Frame();
					Engine.Mouse(end, false);
					Engine.Frame();
					Engine.Frame();
				}
				break;
			case "key":
				Hold(words[1], true);
				Frames(Number(words[2]));
				Hold(words[1], false);
				break;
			case "scroll":
				// The wheel value holds for exactly one frame and is then reset to 0.
				Engine.Axis("Mouse ScrollWheel", Number(words[1]));
				Engine.Frame();
				Engine.Axis("Mouse ScrollWheel", 0);
				break;
			case "swipe":
				Swipe(Number(words[1]));
				break;
			case "show":
				output.Write(Show());
				break;
			default:
				output.WriteLine("? " + string.Join(" ", words));
				break;
			}
		}

		/// <summary>Where the object NAME is, at its collider's centre.</summary>
		static Vector3? Where(string name, TextWriter output)
		{
			GameObject g = GameObject.Find(name);
			if (g == null) {
				output.WriteLine("no object " + name);
				return null;
			}
			return g.transform.position + (g.collider != null ? g.collider.center : Vector3.zero);
		}

		static void Hold(string key, bool down)
		{
			float value = down ? 1 : 0;
			switch (key) {
			// The four arrow names drive the Horizontal and Vertical axes at -1 or 1, back to 0 on
			// release. Any other name is parsed as a KeyCode member.
			case "Left": Engine.Axis("Horizontal", -value); break;
			case "Right": Engine.Axis("Horizontal", value); break;
			case "Up": Engine.Axis("Vertical", value); break;
			case "Down": Engine.Axis("Vertical", -value); break;
			default: Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), key), down); break;
			}
		}

		static void Swipe(float dy)
		{
			// Touches the screen centre, moves by dy on the y axis and lifts, one frame per phase.
			// "swipe 40" moves from the centre to the centre plus (0, 40).
			Vector2 at = new Vector2(Screen.width / 2f, Screen.height / 2f);
			Touch touch = new Touch();
			touch.position = at;
			touch.deltaTime = Time.deltaTime;
			touch.phase = TouchPhase.Began;
			Engine.Touches(touch);
			Engine.Frame();
			touch.phase = TouchPhase.Moved;
			touch.deltaPosition = new Vector2(0, dy);
			touch.position = at + touch.deltaPosition;
			Engine.Touches(touch);
			Engine.Frame();
			touch.phase = TouchPhase.Ended;
			Engine.Touches(touch);
			Engine.Frame();
			Engine.Touches();
		}

		static string PathOf(Transform t)
		{
			// Joins names from the root down, for example "WinPoints/Key".
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		static string At(Vector3 p)
		{
			// Prints to two decimals, for example "(3.01, 1.74, -8.72)".
			return string.Format(Invariant, "({0:F2}, {1:F2}, {2:F2})", p.x, p.y, p.z);
		}

		/// <summary>The screen as text: the scene and time, the camera, then texts, objects with colliders, sprites, GUI and sound.</summary>
		public static string Show()
		{
			StringBuilder s = new StringBuilder();
			s.AppendLine(string.Format(Invariant, "scene {0} time {1:F2}", Application.loadedLevelName, Time.time));
			Camera camera = Camera.main;
			if (camera != null) {
				s.AppendLine(string.Format(Invariant, "camera {0} size {1:F2}", At(camera.transform.position), camera.orthographicSize));
			}
			foreach (GameObject g in Engine.SceneObjects()) {
				GUIText guiText = g.GetComponent<GUIText>();
				// Only enabled GUITexts are listed, while a TextMesh is listed whatever its state.
				// Line breaks in the text become " | ".
				if (guiText != null && guiText.enabled) {
					s.AppendLine("text " + PathOf(g.transform) + ": " + guiText.text.Replace("\n", " | "));
				}
				TextMesh textMesh = g.GetComponent<TextMesh>();
				if (textMesh != null) {
					s.AppendLine("text " + g.name + " " + At(g.transform.position) + ": " + textMesh.text.Replace("\n", " | "));
				}
			}
			foreach (GameObject g in Engine.SceneObjects()) {
				Renderer r = g.renderer;
				// Clickable objects, and objects that show though they no longer take clicks.
				if (g.collider != null && (g.collider.enabled || (r != null && r.enabled))) {
					// With no renderer nothing is added, a disabled renderer adds " hidden", and
					// otherwise the shared material's name is added if there is one.
					string look = r == null ? "" : (!r.enabled ? " hidden" : (r.sharedMaterial == null ? "" : " " + r.sharedMaterial.name));
					s.AppendLine("object " + g.name + " " + At(g.transform.position) + look);
				}
			}
			foreach (GameObject g in Engine.SceneObjects()) {
				SpriteManager manager = g.GetComponent<SpriteManager>();
				if (manager != null) {
					// One line for each sprite of each manager, giving its object, position and
					// lower-left UV.
					foreach (Sprite sprite in manager.sprites) {
						s.AppendLine(string.Format(Invariant, "sprite {0} {1} uv ({2:F2}, {3:F2})", sprite.client.name, At(sprite.client.transform.position), sprite.lowerLeftUV.x, sprite.lowerLeftUV.y));
					}
				}
			}
			foreach (string line in Engine.drawn) {
				s.AppendLine("gui " + line);
			}
			foreach (GameObject g in Engine.SceneObjects()) {
				AudioSource audio = g.audio;
				// Only sources that are playing and have a clip are listed.
				if (audio != null && audio.isPlaying && audio.clip != null) {
					s.AppendLine("audio " + g.name + ": " + audio.clip.name);
				}
			}
			return s.ToString();
		}
	}
}
