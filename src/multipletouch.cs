/*
 * Turns touches into three static flags, acc, left and right, for other scripts to read. A frame
 * with no touches clears all three. Otherwise each touch is raycast from the main camera, and a
 * touch that begins on a collider named Accelarate (and inside this GUITexture), Left or Right
 * sets the matching flag.
 */
using UnityEngine;

public class multipletouch : MonoBehaviour {
	public static bool acc =false;
	public static bool left= false;
	public static bool right = false;

	void Update () {
		if (Input.touches.Length <= 0) {
			acc =false;
			left = false;
			right =false;
		}			
				else {
						for (var j =0; j < Input.touchCount; j++) {
								RaycastHit hit;
								Ray ray = Camera.main.ScreenPointToRay ((Input.GetTouch (j).position));
								if (Physics.Raycast (ray, out hit)) {
										if (guiTexture.HitTest (Input.GetTouch (j).position) && hit.collider.name == "Accelarate") {	
												if (Input.GetTouch (j).phase == TouchPhase.Began) {
														acc = true;
												}
										}
								}
								// On a miss hit stays default with a null collider, so the touch
								// is skipped.
								if (hit.collider == null) {
										continue;
								}
								// Flags are only set here, never cleared, while any finger stays
								// down.
								if (hit.collider.name == "Left") {
										if (Input.GetTouch (j).phase == TouchPhase.Began) {
												left = true;
										}
								}

								if (hit.collider.name == "Right") {		
										if (Input.GetTouch (j).phase == TouchPhase.Began) {
												right = true;
										}
								}
						}// end of for 
			}
	}
}
