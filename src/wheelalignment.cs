using UnityEngine;

/// <summary>
/// Places the visible wheel mesh to follow its WheelCollider and spins it from the collider's rpm.
/// </summary>
public class wheelalignment : MonoBehaviour {

	// Use this for initialization
	private float rotationvalue; 
	public WheelCollider corresponding;
	private WheelHit ishit=new WheelHit();
	public static bool isair=false;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		RaycastHit hit;
		Vector3 thiscenter= corresponding.transform.TransformPoint(corresponding.center);//return the location of the wheer center in the world space with the help of the main car tranform.
		
		// The ray reaches as far as the suspension travel plus the wheel radius. When it hits, the
		// wheel rests one radius above the contact point. When it misses, the wheel hangs at full
		// suspension extension.
		if(Physics.Raycast(thiscenter,-corresponding.transform.up,out hit, corresponding.suspensionDistance + corresponding.radius))// raycast to identify whther thyewect down other colluder bellow the wheel like ground etc.This functions returns true if the ray is intrested with any collunder. 
		{
			transform.position=hit.point+(corresponding.transform.up*corresponding.radius);
			
		}
		else
		{
			transform.position=thiscenter-(corresponding.transform.up*corresponding.suspensionDistance);
		}
		
		// rpm times 6 gives degrees per second, since 360 divided by 60 is 6. At 100 rpm the wheel
		// turns 600 degrees a second.
		rotationvalue += corresponding.rpm *6* Time.deltaTime;//update the rotation value
		// The -90 is a fixed offset between the collider's frame and the mesh's frame, applied
		// together with the steer angle.
		transform.rotation=corresponding.transform.rotation*Quaternion.Euler(0,corresponding.steerAngle-90,-rotationvalue);////combining three quaternion ,first one is wheel rotation other is steering angle and third is angular velocity.
		
		// isair is static, so it holds the result from whichever wheel updated last.
		if(corresponding.GetGroundHit(out ishit))//check whether the wheel is grounded or not.
		{
			isair=false;
		}
		else
		{
			isair=true;
		}
		
	}//End Update
}
