using UnityEngine;

public class playerhit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		// The ray is only 0.1 units long, and a hit has no effect here.
		if (Physics.Raycast(transform.position, Vector3.up , out hit ,0.1f )) {
		}

	}
}
