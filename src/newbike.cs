/*
 * Drives a two-wheeled Rigidbody from the Vertical axis and two on-screen buttons, giving both
 * WheelColliders the same motor torque. Update picks a gear through shiftgears, then sets torque
 * in layers: first the axis, then the latched accelarate flag, and last the static brake flag,
 * which wins and clears both flags. FixedUpdate adds mass-scaled gravity, applies air-control
 * torque, snaps and spins the wheel meshes, and writes isair. OnGUI only sets the flags that the
 * next Update reads.
 */
using UnityEngine;

public class newbike : MonoBehaviour
{
	public Transform CoM;

	private float CurSpeed;

	private float MaxSpeed = 50f;

	private float MinSpeed;

	/// <summary>
	/// Indexed by currentgear; torque is engtorque divided by the ratio, so gear 0 (2.7) gives
	/// about 5.6 and gear 6 (0.63) about 23.8.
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

	/// <summary>
	/// Static, so any script can request a brake; Update consumes it the first frame it sees it.
	/// </summary>
	public static bool brake;

	private float engtorque = 15f;

	private float mass = 1600f;

	public static bool isair;

	private int appropriategear;

	public int currentgear;

	private void Start()
	{
		// CoM must be assigned before Start runs.
		this.rigidbody.centerOfMass = this.CoM.localPosition;
	}

	private void Update()
	{
		this.shiftgears();
		// Axis torque is written first; the buttons override it below, and with neither a button
		// nor the axis held the motor is off.
		this.WheelR.motorTorque = this.engtorque / this.Gears[this.currentgear] * Input.GetAxis("Vertical");
		this.WheelF.motorTorque = this.engtorque / this.Gears[this.currentgear] * Input.GetAxis("Vertical");
		// Once set by the button, accelarate keeps full torque on until a brake clears it.
		if (this.accelarate && !newbike.brake)
		{
			this.WheelF.motorTorque = this.engtorque / this.Gears[this.currentgear] * 1f;
			this.WheelR.motorTorque = this.engtorque / this.Gears[this.currentgear] * 1f;
			this.WheelR.brakeTorque = 0f;
		}
		if (!this.accelarate && !newbike.brake && Input.GetAxis("Vertical") == 0f)
		{
			this.WheelF.motorTorque = 0f;
			this.WheelR.motorTorque = 0f;
		}
		if (newbike.brake)
		{
			this.WheelF.motorTorque = 0f;
			this.WheelR.motorTorque = 0f;
			// The brake flag and the throttle are cleared below, but this brakeTorque stays until
			// the next accelerate frame resets it to zero.
			this.WheelR.brakeTorque = this.mass / 2f;
			newbike.brake = false;
			this.accelarate = false;
		}
	}

	private void FixedUpdate()
	{
		// mass here is this field, not the rigidbody's.
		this.rigidbody.AddForce(this.mass * Physics.gravity);
		// Air control only works while at least one wheel is off the ground: W/S pitch and A/D
		// roll the body, each scaled by its axis.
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
		// The ray reaches suspensionDistance plus radius below the wheel centre; on a hit the mesh
		// sits one radius above the contact point, otherwise it hangs at full suspension
		// extension.
		if (Physics.Raycast(position, -this.WheelF.transform.up, out hit, this.WheelF.suspensionDistance + this.WheelF.radius))
		{
			this.WFmesh.transform.position = hit.point + this.WheelF.transform.up * this.WheelF.radius;
		}
		else
		{
			this.WFmesh.transform.position = position - this.WheelF.transform.up * this.WheelF.suspensionDistance;
		}
		this.WFmesh.transform.rotation = this.WheelF.transform.rotation * Quaternion.Euler(0f, this.WheelF.steerAngle - 90f, -this.RotVal1);
		// rpm times 6 gives degrees per second (360/60), so 100 rpm adds 600 degrees each second
		// to the spin angle.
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
		// isair is false while both wheels report ground contact; it is static and shared by every
		// instance.
		if (this.WheelF.GetGroundHit(out wheelHit) && this.WheelR.GetGroundHit(out wheelHit2))
		{
			newbike.isair = false;
		}
		else
		{
			newbike.isair = true;
		}
	}

	private void shiftgears()
	{
		// Upshift scans from gear 0 and takes the first gear where front rpm times the ratio is
		// below MaxTorque; e.g. at 20 rpm: 54, 37.6, 44, then 28.8 picks gear 3.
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
		// Downshift scans from the last gear and takes the first where rear rpm times the ratio
		// exceeds Torque; at 20 rpm it picks gear 2. With both thresholds at 30, an engrpm of
		// exactly 30 runs both blocks and this result wins.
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
		if (GUI.Button(new Rect(Screen.width - Screen.width / 3, Screen.height - Screen.height / 6, Screen.width / 10, Screen.height / 10), "Accelarate"))
		{
			this.accelarate = true;
		}
		if (GUI.Button(new Rect(Screen.width - Screen.width / 5, Screen.height - Screen.height / 6, Screen.width / 10, Screen.height / 10), "Brake"))
		{
			newbike.brake = true;
		}
	}
}
