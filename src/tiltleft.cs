/*
 * Holds leftrot true while the mouse button is down on this object's collider.
 */
using UnityEngine;

public class tiltleft : MonoBehaviour {
	public static bool leftrot = false;

	void Start () {
	}
	
	void Update () {
	
	}
	void OnMouseDown()
	{
		leftrot = true;
	}
	void OnMouseUp()
	{
		leftrot = false;
	}
}
