using UnityEngine;

/// <summary>
/// On a level's SavePoint1 and SavePoint2: when the bike's body enters this trigger, the save point is
/// marked as reached, so a retry starts the bike there.
/// </summary>
public class savePointCheck : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "body")
		{
			if(name == "SavePoint1")
			{
				camer.savePoint1 = true;
			}
			if(name == "SavePoint2")
			{
				camer.savePoint2 = true;
			}
		}
	}
}
