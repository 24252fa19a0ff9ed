/*
 * Drives the same wheel rig from touch input: each Update copies throttle and tilt flags from
 * multipletouch's statics, derives a rounded speed from rear wheel rpm, shifts gears, then sets
 * motor and brake torque. Without throttle, or at MaxSpeed, it applies a negative torque
 * proportional to speed. Tilt flags rotate the transform around its local X axis. FixedUpdate
 * places and spins the wheel meshes by raycast and writes the static isair.
 */
using UnityEngine;

public class newbike1 : MonoBehaviour
{
	public Transform CoM;

	public float currentSpeed;

	public float MinSpeed;

	private float[] Gears = new float[]
	{
		2.7f,
		1.88f,
		2.2f,
		1.44f,
		1.11f,
		0.93f,
		0.63f
	};

	private int CurGear;

	public WheelCollider WheelF;

	public WheelCollider WheelR;

	public Transform WFmesh;

	public Transform WRmesh;

	private float SteerAngle;

	private float RotVal1;

	private float RotVal2;

	public float engrpm;

	private float Torque = 30f;

	private float MaxTorque = 30f;

	private float Freno = -20f;

	/// <summary>
	/// Static and overwritten from multipletouch.acc at the start of every Update, so setting it
	/// elsewhere lasts at most until the next frame.
	/// </summary>
	public static bool accelarate = false;

	private bool tiltLeft;

	private bool tiltRight;

	private Rect acc;

	private Rect righttilt;

	private Rect lefttilt;

	private float engtorque = 15f;

	private float mass = 1600f;

	public static bool isair;

	private int appropriategear;

	public int currentgear;

	public float maxReverseSpeed = 30f;

	private float deacclerationSpeed = 20f;

	public float tiltvalue = 10f;

	public float MaxSpeed = 200f;

	public float inputValue = 1f;

	private void Start()
	{
		this.rigidbody.centerOfMass = this.CoM.localPosition;
	}

	private void Update()
	{
		newbike1.accelarate = multipletouch.acc;
		this.tiltRight = multipletouch.right;
		this.tiltLeft = multipletouch.left;
		// Speed is 6 × radius × rpm × 60 / 1000; e.g. radius 0.5 at 200 rpm gives 36. Rounding
		// happens before the MaxSpeed and reverse checks.
		this.currentSpeed = 6f * this.WheelR.radius * this.WheelR.rpm * 60f / 1000f;
		this.currentSpeed = Mathf.Round(this.currentSpeed);
		this.shiftgears();
		if (newbike1.accelarate && this.currentSpeed < this.MaxSpeed)
		{
			// inputValue scales full throttle; at its default of 1, gear 0 gives about 5.6 torque
			// per wheel.
			this.WheelF.motorTorque = this.engtorque / this.Gears[this.currentgear] * this.inputValue;
			this.WheelR.motorTorque = this.engtorque / this.Gears[this.currentgear] * this.inputValue;
		}
		else
		{
			// Coasting torque is one fifth of the speed, applied backwards while moving forward:
			// at speed 36 both wheels get -7.2. At zero or below the motor is off.
			this.deacclerationSpeed = this.currentSpeed / 5f;
			if (this.currentSpeed > 0f)
			{
				this.WheelF.motorTorque = -this.deacclerationSpeed;
				this.WheelR.motorTorque = -this.deacclerationSpeed;
			}
			else
			{
				this.WheelF.motorTorque = 0f;
				this.WheelR.motorTorque = 0f;
			}
		}
		// The brake holds only while reversing faster than maxReverseSpeed.
		if (this.currentSpeed < -this.maxReverseSpeed)
		{
			this.WheelF.brakeTorque = 2f;
			this.WheelR.brakeTorque = 2f;
		}
		else
		{
			this.WheelF.brakeTorque = 0f;
			this.WheelR.brakeTorque = 0f;
		}
		if (this.tiltLeft)
		{
			// Rotate uses deltaTime, so tiltvalue is degrees per second about local X; left is
			// negative, right positive, and both pressed cancel out.
			base.transform.Rotate(-this.tiltvalue * Time.deltaTime, 0f, 0f);
		}
		if (this.tiltRight)
		{
			base.transform.Rotate(this.tiltvalue * Time.deltaTime, 0f, 0f);
		}
	}

	private void FixedUpdate()
	{
		RaycastHit hit;
		Vector3 position = this.WheelF.transform.TransformPoint(this.WheelF.center);
		if (Physics.Raycast(position, -this.WheelF.transform.up, out hit, this.WheelF.suspensionDistance + this.WheelF.radius))
		{
			this.WFmesh.transform.position = hit.point + this.WheelF.transform.up * this.WheelF.radius;
		}
		else
		{
			this.WFmesh.transform.position = position - this.WheelF.transform.up * this.WheelF.suspensionDistance;
		}
		// rpm times 6 is degrees per second; RotVal1 and RotVal2 accumulate each wheel's spin
		// angle.
		this.WFmesh.transform.rotation = this.WheelF.transform.rotation * Quaternion.Euler(0f, this.WheelF.steerAngle - 90f, -this.RotVal1);
		this.RotVal1 += this.WheelF.rpm * 6f * Time.deltaTime;
		RaycastHit hit2;
		Vector3 position2 = this.WheelR.transform.TransformPoint(this.WheelR.center);
		if (Physics.Raycast(position2, -this.WheelR.transform.up, out hit2, this.WheelR.suspensionDistance + this.WheelR.radius))
		{
			this.WRmesh.transform.position = hit2.point + this.WheelR.transform.up * this.WheelR.radius;
		}
		else
		{
			this.WRmesh.transform.position = position2 - this.WheelR.transform.up * this.WheelR.suspensionDistance;
		}
		this.WRmesh.transform.rotation = this.WheelR.transform.rotation * Quaternion.Euler(0f, this.WheelR.steerAngle - 90f, -this.RotVal2);
		this.RotVal2 += this.WheelR.rpm * 6f * Time.deltaTime;
		WheelHit wheelHit;
		WheelHit wheelHit2;
		// False when both wheels touch ground; static, so shared across instances.
		if (this.WheelF.GetGroundHit(out wheelHit) && this.WheelR.GetGroundHit(out wheelHit2))
		{
			newbike1.isair = false;
		}
		else
		{
			newbike1.isair = true;
		}
	}

	private void shiftgears()
	{
		// Upshift picks the first gear from index 0 whose ratio times front rpm is below
		// MaxTorque; downshift below picks the first from the top whose ratio times rear rpm
		// exceeds Torque, and runs second, so it wins when both fire.
		if (this.engrpm >= this.MaxTorque)
		{
			int gear = this.currentgear;
			for (int i = 0; i < this.Gears.Length; i++)
			{
				if (this.WheelF.rpm * this.Gears[i] < this.MaxTorque)
				{
					gear = i;
					break;
				}
			}
			this.currentgear = gear;
		}
		if (this.engrpm <= this.Torque)
		{
			this.appropriategear = this.currentgear;
			for (int i = this.Gears.Length - 1; i >= 0; i--)
			{
				if (this.WheelR.rpm * this.Gears[i] > this.Torque)
				{
					this.appropriategear = i;
					break;
				}
			}
			this.currentgear = this.appropriategear;
		}
	}

	private void OnGUI()
	{
	}
}
