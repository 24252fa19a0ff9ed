// Stand-in for the iTween tweening library: a tween is a component on its object that moves one value
// (position, scale or the GUITexture's alpha) over "time" seconds after "delay", linearly whatever the
// easetype, then sends "onComplete" to "onCompleteTarget" or to its own object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch(target, "move", args, false); }
	public static void MoveFrom (GameObject target, Hashtable args) { Launch(target, "move", args, true); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch(target, "scale", args, false); }
	public static void FadeTo (GameObject target, Hashtable args) { Launch(target, "fade", args, false); }
	public static void FadeFrom (GameObject target, Hashtable args) { Launch(target, "fade", args, true); }

	// A "from" tween jumps to the given value at once and goes back to where the object was.
	static void Launch (GameObject target, string kind, Hashtable args, bool backwards) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		if (backwards) {
			tween.to = tween.Read();
			tween.from = tween.Aim(tween.to);
			tween.Apply(tween.from);
			tween.running = true;
		}
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Read () {
		if (kind == "move") {
			return transform.position;
		}
		if (kind == "scale") {
			return transform.localScale;
		}
		return new Vector3(guiTexture ? guiTexture.color.a : 0, 0, 0);
	}

	Vector3 Aim (Vector3 now) {
		if (kind == "fade") {
			return new Vector3(Number("alpha", Number("a", now.x)), 0, 0);
		}
		return new Vector3(Number("x", now.x), Number("y", now.y), now.z);
	}

	void Apply (Vector3 value) {
		if (kind == "move") {
			transform.position = value;
		} else if (kind == "scale") {
			transform.localScale = value;
		} else if (guiTexture) {
			Color c = guiTexture.color;
			c.a = value.x;
			guiTexture.color = c;
		}
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) {
			return;
		}
		if (!running) {
			from = Read();
			to = Aim(from);
			running = true;
		}
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Apply(Vector3.Lerp(from, to, t));
		if (t >= 1) {
			enabled = false;
			if (args.ContainsKey("onComplete")) {
				GameObject target = args["onCompleteTarget"] as GameObject;
				(target ? target : gameObject).SendMessage((string)args["onComplete"]);
			}
		}
	}
}
