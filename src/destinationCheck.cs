using UnityEngine;

/// <summary>
/// The finish of a level: when the bike's body enters this trigger, the level's name and time are kept
/// for the level-complete screen, which then loads.
/// </summary>
public class destinationCheck : MonoBehaviour {

	public static string levelName;
	public static int totalSeconds;

	void OnTriggerEnter(Collider other)
	{
		if(other.name == "body")
		{
			levelName = Application.loadedLevelName;
			totalSeconds = camer.roundedRestSeconds;
			Application.LoadLevel("LevelComplete");
		}
	}
}
