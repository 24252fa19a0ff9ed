// Stand-in for the Unity 4 engine's services: scenes, saved settings, resources, time, screen, input, immediate GUI, logging and downloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine {

	public static class Application {
		public static string loadedLevelName { get { return Host.scene; } }

		// The load happens at the end of the frame.
		public static void LoadLevel (string name) {
			if (Host.scenes.ContainsKey(name)) {
				Host.next = name;
			} else {
				Debug.Log("scene " + name + " is not in this build");
			}
		}

		public static float GetStreamProgressForLevel (string levelName) {
			// Reports 1 for any scene in the build and 0 for others, with none of the fractions
			// Unity gives for a level still streaming.
			return levelName != null && Host.scenes.ContainsKey(levelName) ? 1 : 0;
		}
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory for the run, unlike Unity, which saves them between runs.
		/// </summary>
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt (string key) {
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString (string key) {
			object v;
			return values.TryGetValue(key, out v) && v is string ? (string)v : "";
		}

		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
	}

	// Prefabs are the ones the host registers; text assets are files Resources/NAME.* beside the program.
	public static class Resources {
		public static Object Load (string path) {
			GameObject prefab;
			return Host.prefabs.TryGetValue(path, out prefab) ? prefab : null;
		}

		public static Object Load (string path, Type systemTypeInstance) {
			if (systemTypeInstance != typeof(TextAsset)) {
				return Load(path);
			}
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, path + ".*") : new string[0];
			return files.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(files[0]) };
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get { return time - Host.loadedAt; } }
		public static float timeScale = 1;
	}

	public static class Screen {
		/// <summary>
		/// Fixed sizes, unlike Unity, where these report the real screen or window.
		/// </summary>
		public static int width = 960;
		public static int height = 600;
	}

	public enum KeyCode { A, D, S, W, UpArrow, DownArrow, RightArrow, LeftArrow }

	public enum TouchPhase { Began, Stationary }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static bool down;
		internal static List<Touch> touchList = new List<Touch>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }
		public static bool multiTouchEnabled { get; set; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }

		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static Touch GetTouch (int index) { return touchList[index]; }
		public static bool GetKey (KeyCode key) { return keys.Contains(key); }

		// The arrows and WASD give -1, 0 or 1.
		public static float GetAxis (string axisName) {
			bool across = axisName == "Horizontal";
			bool plus = GetKey(across ? KeyCode.RightArrow : KeyCode.UpArrow) || GetKey(across ? KeyCode.D : KeyCode.W);
			bool minus = GetKey(across ? KeyCode.LeftArrow : KeyCode.DownArrow) || GetKey(across ? KeyCode.A : KeyCode.S);
			return (plus ? 1 : 0) - (minus ? 1 : 0);
		}
	}

	public enum ScaleMode { StretchToFill }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	// GUI rectangles count y down from the top of the screen. What is drawn is kept for the frame.
	public static class GUI {
		public static bool Button (Rect position, string text) {
			return Button(position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			Host.gui.Add("button " + text + " " + position);
			// True whenever the mouse is down inside the rectangle, unlike Unity, where a button
			// reports a click when the mouse is released over it.
			return Input.down && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Host.gui.Add("label " + text + " " + position);
		}

		public static void DrawTexture (Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) {
			Host.gui.Add("texture " + image.name + " " + position);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	// The download happens at once, from a file path, a file:// URL or an http:// URL.
	public class WWW {
		byte[] bytes;

		public WWW (string url) {
			if (url.StartsWith("http://") || url.StartsWith("https://")) {
				using (HttpClient client = new HttpClient()) {
					bytes = client.GetByteArrayAsync(url).Result;
				}
			} else {
				bytes = File.ReadAllBytes(url.StartsWith("file://") ? new Uri(url).LocalPath : url);
			}
		}

		public void Dispose () {
			bytes = null;
		}

		// A PNG's header holds its width and height, big-endian, at bytes 16 and 20.
		public void LoadImageIntoTexture (Texture2D tex) {
			// Only the size is set and no pixels are decoded, unlike Unity.
			tex.width = BigEndian(16);
			tex.height = BigEndian(20);
		}

		int BigEndian (int at) {
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
