// Stand-in for the event dispatcher plug-in: a listener is an object and the message it is sent when its
// event is dispatched.
using System.Collections.Generic;
using UnityEngine;

public class EventManager {
	public static EventManager instance = new EventManager();

	List<KeyValuePair<string, KeyValuePair<GameObject, string>>> listeners = new List<KeyValuePair<string, KeyValuePair<GameObject, string>>>();

	public void addEventListener (string eventName, GameObject listener, string function) {
		listeners.Add(new KeyValuePair<string, KeyValuePair<GameObject, string>>(eventName, new KeyValuePair<GameObject, string>(listener, function)));
	}

	public void dispatchEvent (string eventName) {
		foreach (KeyValuePair<string, KeyValuePair<GameObject, string>> l in listeners.ToArray()) {
			if (l.Key == eventName && l.Value.Key) {
				l.Value.Key.SendMessage(l.Value.Value);
			}
		}
	}
}
