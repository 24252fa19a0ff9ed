/*
 * Sets a static flag when this body collides with an object named camTrigger; nothing here clears
 * it.
 */
using UnityEngine;

public class tireCamSwitch : MonoBehaviour 
{
	public static bool changeCamAngle ;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	
	void OnCollisionEnter(Collision cols)
	{
		print(cols.gameObject.name +"Tag");
		if(cols.gameObject.name == "camTrigger")
		{
			changeCamAngle = true;
		}
		
	}
}
