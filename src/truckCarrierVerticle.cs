/*
 * Carries the bike once a wheel first touches it. After two seconds the back gate springs up by
 * posToIncrease. From the 60th frame after that, the carrier moves along its local negative z
 * until its height reaches targetObj's, and then the front gate drops by posToIncrease once.
 */
using UnityEngine;
using System.Collections;

public class truckCarrierVerticle : MonoBehaviour {
	public GameObject backGate;
	public GameObject frontGate;
	bool collidedOnce;
	GameObject targetReference;
	bool canMove;
	int count;
	public GameObject targetObj;
	public float posToIncrease;
	bool frontGateOpen;

	void Start () {

	}

	/// <summary>
	/// Wheels are matched by object name, and collidedOnce lets only the first contact start the
	/// sequence.
	/// </summary>
	void OnCollisionEnter(Collision cols)
	{
		if(cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel")
		{
			if(!collidedOnce)
			{
				StartCoroutine("delaytoMove");
				collidedOnce = true;	
				targetReference = cols.gameObject;
			}
		}
	}

	void Update () 
	{
		if(canMove)
		{
			// count goes up once per frame, so the wait depends on frame rate, e.g. 1 s at 60 fps.
			count++;
			if(count >=60)
			{
				if(transform.position.y <= targetObj.transform.position.y)
				{
					transform.Translate(0,0,-0.1f);
				}
				else if(transform.position.y >= targetObj.transform.position.y && !frontGateOpen)
				{
					iTween.MoveTo(frontGate, iTween.Hash("y", frontGate.transform.position.y -posToIncrease, "time", 0.2f, "delay", 0, "easetype", "spring"));
					frontGateOpen = true;

				}
			}
		}
	}
	IEnumerator delaytoMove()
	{
		yield return new WaitForSeconds(2);
		canMove =true;
		iTween.MoveTo(backGate, iTween.Hash("y", backGate.transform.position.y + posToIncrease, "time", 0.2f, "delay", 0, "easetype", "spring"));

	}
}
