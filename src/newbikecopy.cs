/*
 * Each Update picks a gear, then sets motor torque from the Vertical axis, overrides it with the
 * latched accelarate flag, and lets a one-shot brake win over both. Here brake is a private
 * instance field, so only this component's own button can trigger it. FixedUpdate adds mass-scaled
 * gravity, applies air-control torque, places and spins both wheel meshes by raycast, and writes
 * the shared static isair.
 */
using UnityEngine;

/// <summary>
/// Same behaviour as newbike: keyboard axis, latched Accelarate button, a Brake that releases it,
/// and air control.
/// </summary>
public class newbikecopy : MonoBehaviour
{
	public Transform CoM;

	private float CurSpeed;

	private float MaxSpeed = 50f;

	private float MinSpeed;

	/// <summary>
	/// Ratios indexed by currentgear; torque equals engtorque over the ratio, e.g. 15 / 1.44 ≈ 10.4
	/// in gear 3.
	/// </summary>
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

	private bool accelarate;

	private bool brake;

	private float engtorque = 15f;

	private float mass = 1600f;

	public static bool isair;

	private int appropriategear;

	public int currentgear;

	private void Start()
	{
		// Requires CoM assigned; the Rigidbody then uses its local position as centre of mass.
		this.rigidbody.centerOfMass = this.CoM.localPosition;
	}

	private void Update()
	{
		this.shiftgears();
		// Axis torque is set first so the later branches can replace it; a negative axis value
		// drives the wheels backwards.
		this.WheelR.motorTorque = this.engtorque / this.Gears[this.currentgear] * Input.GetAxis("Vertical");
		this.WheelF.motorTorque = this.engtorque / this.Gears[this.currentgear] * Input.GetAxis("Vertical");
		// After one press the bike keeps full torque until a brake resets accelarate.
		if (this.accelarate && !this.brake)
		{
			this.WheelF.motorTorque = this.engtorque / this.Gears[this.currentgear] * 1f;
			this.WheelR.motorTorque = this.engtorque / this.Gears[this.currentgear] * 1f;
			this.WheelR.brakeTorque = 0f;
		}
		// Zeroes torque only when nothing requests it; a held axis keeps the values set above.
		if (!this.accelarate && !this.brake && Input.GetAxis("Vertical") == 0f)
		{
			this.WheelF.motorTorque = 0f;
			this.WheelR.motorTorque = 0f;
		}
		if (this.brake)
		{
			this.WheelF.motorTorque = 0f;
			this.WheelR.motorTorque = 0f;
			// Brake and throttle are cleared; the brake torque itself remains until an accelerate
			// frame zeroes it.
			this.WheelR.brakeTorque = this.mass / 2f;
			this.brake = false;
			this.accelarate = false;
		}
	}

	private void FixedUpdate()
	{
		// Uses this class's mass field, scaling gravity by 1600 on top of the Rigidbody's own
		// gravity handling.
		this.rigidbody.AddForce(this.mass * Physics.gravity);
		// Air torque needs both the key and a non-zero axis, since the force is multiplied by the
		// axis value.
		if (!this.WheelF.isGrounded || !this.WheelR.isGrounded)
		{
			if (Input.GetKey(KeyCode.W))
			{
				this.rigidbody.AddRelativeTorque(Vector3.right * 100f * Input.GetAxis("Vertical"));
			}
			if (Input.GetKey(KeyCode.S))
			{
				this.rigidbody.AddRelativeTorque(Vector3.left * -100f * Input.GetAxis("Vertical"));
			}
			if (Input.GetKey(KeyCode.D))
			{
				this.rigidbody.AddRelativeTorque(Vector3.back * 550f * Input.GetAxis("Horizontal"));
			}
			if (Input.GetKey(KeyCode.A))
			{
				this.rigidbody.AddRelativeTorque(Vector3.forward * -550f * Input.GetAxis("Horizontal"));
			}
		}
		RaycastHit hit;
		Vector3 position = this.WheelF.transform.TransformPoint(this.WheelF.center);
		// Mesh snaps one radius above the ray hit, or hangs at full suspension distance when
		// nothing is within suspensionDistance plus radius.
		if (Physics.Raycast(position, -this.WheelF.transform.up, out hit, this.WheelF.suspensionDistance + this.WheelF.radius))
		{
			this.WFmesh.transform.position = hit.point + this.WheelF.transform.up * this.WheelF.radius;
		}
		else
		{
			this.WFmesh.transform.position = position - this.WheelF.transform.up * this.WheelF.suspensionDistance;
		}
		this.WFmesh.transform.rotation = this.WheelF.transform.rotation * Quaternion.Euler(0f, this.WheelF.steerAngle - 90f, -this.RotVal1);
		// 6 × rpm is degrees per second, so 50 rpm turns the mesh 300 degrees per second.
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
		// Both wheels grounded sets isair false; static flag shared by all instances.
		if (this.WheelF.GetGroundHit(out wheelHit) && this.WheelR.GetGroundHit(out wheelHit2))
		{
			newbikecopy.isair = false;
		}
		else
		{
			newbikecopy.isair = true;
		}
	}

	private void shiftgears()
	{
		// Upshift: first gear from index 0 where front rpm × ratio < MaxTorque. Downshift below:
		// first from the top where rear rpm × ratio > Torque; when both run at engrpm 30 the
		// downshift result is kept.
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
		// Button rects are fractions of the screen size, so layout follows resolution.
		if (GUI.Button(new Rect(Screen.width - Screen.width / 3, Screen.height - Screen.height / 6, Screen.width / 10, Screen.height / 10), "Accelarate"))
		{
			this.accelarate = true;
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width / 5, Screen.height - Screen.height / 6, Screen.width / 10, Screen.height / 10), "Brake"))
		{
			this.brake = true;
		}
	}
}
