// The console player: it does the host's part for the game's scripts. It starts in Menu, then reads one
// command a line from standard input and runs a frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// A command that throws, for example from a missing word, an unparsable number, an unknown key
/// name or a name GameObject.Find does not find, is printed after its line, and reading goes on;
/// the loop ends when input ends.
/// </summary>
public static class Player {

	public static void Main () {
		Start();
		string line;
		while ((line = Console.ReadLine()) != null) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine(line + ": " + e.Message);
			}
		}
	}

	public static void Start () {
		Scenes.Register();
		// The ad manager is made outside any scene build, so it wakes at once and
		// MTSAdsManager.Instance is set before the Menu scene's scripts run.
		new GameObject("MTSAdsManager").AddComponent<MTSAdsManager>();
		Host.Load("Menu");
		Host.Frame();
	}

	public static void Run (string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) {
			return;
		}
		switch (w[0]) {
		case "scene":
			Application.LoadLevel(w[1]);
			break;
		case "click":
			// The frame between press and release is where the pick and OnMouseDown happen; the
			// release's OnMouseUp is sent in the frame that ends Run.
			Host.Press(Number(w[1]), Number(w[2]));
			Host.Frame();
			Host.Release();
			break;
		case "press":
			Host.Press(Number(w[1]), Number(w[2]));
			break;
		case "release":
			Host.Release();
			break;
		case "touch":
			// A touch starts as Began, and Host.Frame turns every touch to Stationary at its end,
			// so Began is seen for one frame only.
			Input.touchList.Add(new Touch { position = new Vector2(Number(w[1]), Number(w[2])), phase = TouchPhase.Began });
			break;
		case "untouch":
			Input.touchList.Clear();
			break;
		case "key":
			Input.keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "unkey":
			Input.keys.Remove((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "wait":
			// This loop runs one frame fewer than seconds times 60, and the frame that ends Run
			// makes up the count: "wait 0.5" gives 29 frames here and 1 more, 30 in all, which is
			// half a second at time scale 1.
			for (int i = 1; i < Math.Round(Number(w[1]) * 60); i++) {
				Host.Frame();
			}
			break;
		case "move":
			GameObject.Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
			break;
		case "set":
			int number;
			// A value that parses as an int is stored as an int, anything else as a string, so
			// "set Score 10" stores the number 10.
			if (int.TryParse(w[2], out number)) {
				PlayerPrefs.SetInt(w[1], number);
			} else {
				PlayerPrefs.SetString(w[1], w[2]);
			}
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("unknown command: " + w[0]);
			// An unknown command returns here and runs no frame.
			return;
		}
		Host.Frame();
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse with a dot on any machine's locale.
	/// </summary>
	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Show () {
		Console.WriteLine("scene " + Application.loadedLevelName + ", time scale " + Time.timeScale + ", volume " + AudioListener.volume);
		// Only objects active in the hierarchy are listed.
		List<GameObject> active = Host.objects.FindAll(o => o.activeInHierarchy);
		Console.WriteLine("objects " + string.Join(", ", active.Select(o => o.name)));
		foreach (GameObject g in active) {
			GUITexture t = g.guiTexture;
			if (t) {
				Console.WriteLine("texture " + g.name + " " + t.GetScreenRect() + " " + (t.texture ? t.texture.name + " " + t.texture.width + "x" + t.texture.height : "none") + ", alpha " + t.color.a);
			}
			// Each box is printed by its x and y minimum and its size; wheel colliders are printed
			// on their own, with torques and rpm.
			foreach (Collider c in g.components.OfType<Collider>().Where(c => !(c is WheelCollider))) {
				Console.WriteLine("box " + g.name + " " + new Rect(c.min.x, c.min.y, c.size.x, c.size.y));
			}
			foreach (WheelCollider w in g.components.OfType<WheelCollider>()) {
				Console.WriteLine("wheel " + g.name + ": motor torque " + w.motorTorque + ", brake torque " + w.brakeTorque + ", rpm " + w.rpm);
			}
			if (g.GetComponent<TextMesh>()) {
				Console.WriteLine("text " + g.name + ": " + g.GetComponent<TextMesh>().text);
			}
			foreach (AudioSource a in g.components.OfType<AudioSource>().Where(a => a.isPlaying)) {
				Console.WriteLine("playing " + a.clip.name + " on " + g.name);
			}
		}
		// Host.gui is cleared at the start of every frame, so this lists only what was drawn in
		// the last frame.
		foreach (string drawn in Host.gui) {
			Console.WriteLine("gui " + drawn);
		}
		foreach (var pref in PlayerPrefs.values) {
			Console.WriteLine("pref " + pref.Key + " = " + pref.Value);
		}
	}
}
