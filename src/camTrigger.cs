using UnityEngine;

/// <summary>
/// On the loop: iscirclepoint holds while something is in contact with it.
/// </summary>
public class camTrigger : MonoBehaviour {

	public static bool iscirclepoint;

	void OnCollisionEnter(Collision cols)
	{
		iscirclepoint = true;
	}

	void OnCollisionExit(Collision cols)
	{
		iscirclepoint = false;
	}
}
