using UnityEngine;

public class stop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Holds the brake only while the pointer is pressed on this object.
	/// </summary>
	void OnMouseDown(){
		
		newbike.brake=true;
	}
	void OnMouseUp(){
		
		newbike.brake=false;
	}
}
