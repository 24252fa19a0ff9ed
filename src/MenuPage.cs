using UnityEngine;

/// <summary>
/// On the settings page: settingsactive follows this component's enabled state.
/// </summary>
public class MenuPage : MonoBehaviour {

	public static bool settingsactive;

	void OnEnable(){
		settingsactive = true;
	}
	void OnDisable(){
		settingsactive = false;
	}
}
