using UnityEngine;

/// <summary>
/// The level camera's intro: playCameraAnim holds for animTime seconds, then cameraAnimCompleted is set.
/// A retry from a save point keeps cameraAnimCompleted and skips the intro.
/// </summary>
public class CameraAnimScript : MonoBehaviour {

	public static bool playCameraAnim;
	public static bool cameraAnimCompleted;
	public float animTime = 1f;

	void Start () {
		if(!cameraAnimCompleted)
		{
			playCameraAnim = true;
			Invoke("endCameraAnim", animTime);
		}
	}

	void endCameraAnim () {
		playCameraAnim = false;
		cameraAnimCompleted = true;
	}
}
