using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player as a new run of the program would: every static of the game and the
// engine back to its first value (a collection or other object anew), then the player's own start.
public abstract class PlayerTest {
	static readonly List<Tuple<FieldInfo, object>> firstValues = new List<Tuple<FieldInfo, object>>();
	protected readonly StringWriter output = new StringWriter();

	static PlayerTest () {
		foreach (Type t in typeof(camer).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters)) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly)) {
				firstValues.Add(Tuple.Create(f, f.GetValue(null)));
			}
		}
	}

	protected PlayerTest () {
		foreach (Tuple<FieldInfo, object> first in firstValues) {
			object v = first.Item2;
			first.Item1.SetValue(null, v == null || v is string || v.GetType().IsValueType ? v : Activator.CreateInstance(v.GetType()));
		}
		Console.SetOut(output);
		Player.Start();
	}

	// Runs player commands; no script may have thrown.
	protected static void Do (params string[] commands) {
		foreach (string command in commands) {
			Player.Run(command);
		}
		Assert.Empty(Host.errors);
	}

	// The screen point in the middle of an object's texture, or else of its pickable box.
	protected static string Point (string name) {
		GameObject g = GameObject.Find(name);
		if (g.guiTexture) {
			Rect r = g.guiTexture.GetScreenRect();
			return (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2);
		}
		Collider c = g.GetComponent<Collider>();
		Vector3 middle = c.transform.TransformPoint(c.center);
		return (int)middle.x + " " + (int)middle.y;
	}

	protected static void Click (string name) {
		Do("click " + Point(name));
	}

	protected static void Loaded (string scene) {
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
