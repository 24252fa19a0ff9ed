/*
 * Holds rightrot true while the mouse button is down on this object's collider.
 */
using UnityEngine;

public class tiltrigth : MonoBehaviour {

	public static bool rightrot = false;
	void Start () {
	}
	
	void Update () {
	
	}
	void OnMouseDown()
	{
		rightrot = true;
	}
	void OnMouseUp()
	{
		rightrot = false;
	}
}
