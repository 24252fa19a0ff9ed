using UnityEngine;

/// <summary>
/// On the bike's body. onGround holds while every wheel of the bike is grounded; the body hitting
/// anything is a crash, which plays the fail sound and opens the try-again screen.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static bool onGround;
	public static bool crash;
	public static bool crashed;
	WheelCollider[] wheels;

	void Start () {
		crash = false;
		crashed = false;
		wheels = transform.parent.GetComponentsInChildren<WheelCollider>();
	}

	void FixedUpdate () {
		onGround = true;
		foreach(WheelCollider wheel in wheels)
		{
			onGround = onGround && wheel.isGrounded;
		}
	}

	void OnCollisionEnter(Collision cols)
	{
		crash = true;
		crashed = true;
		camer.mee.playLevelFailSound();
		camer.mee.levelFailBg.gameObject.SetActive(true);
	}
}
