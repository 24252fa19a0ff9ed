/*
 * Store screen. Start finds three lock overlays and hides any whose unlock rule in PlayerPrefs is
 * met. Update sends each mouse press to MovementControl, which only sets a one-time flag when it
 * hits a visible overlay. SetToActiveButton saves a scene name and index and plays a two-step
 * shrink; when it ends, RequestToLoadLevel loads that scene for index 0.
 */
using UnityEngine;

public class store : MonoBehaviour {

	GUITexture lockTex1;
	GUITexture lockTex2;
	GUITexture lockTex3;
	/// <summary>
	/// Once set, every later tap is ignored for the life of this component.
	/// </summary>
	bool onTimeclick ;
	int currentIndex;
	string loadLevelName ;
	bool mgamesclicked;
	void Start () {

		lockTex1 = GameObject.Find("Storerebuy1").guiTexture;
		lockTex2 = GameObject.Find("Storerebuy2").guiTexture;
		lockTex3 = GameObject.Find ("Storerebuy3").guiTexture;
		checkLocks ();

		}
		void Update()
		{
			if (Input.GetMouseButtonDown(0)) {
			MovementControl(Input.mousePosition);
		}
		
		}
		void OnDisable(){

		}
	/// <summary>
	/// Scales to -0.02 after 0.1 s, then to 0 after 0.2 s, each over 0.1 s; the second tween calls
	/// RequestToLoadLevel on this object when it ends.
	/// </summary>
	void SetToActiveButton (GameObject gObject ,string loadLevel ,int cIndex)
	{
		loadLevelName = loadLevel;
		currentIndex = cIndex;;
		iTween.ScaleTo(gObject.gameObject, iTween.Hash ("x", -0.02, "y", -0.02, "time", 0.1, "delay", 0.1, "easetype", "easeInOutQuart"));
		iTween.ScaleTo(gObject.gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "delay", 0.2, "easetype", "easeInOutQuart" , "onComplete", "RequestToLoadLevel", "onCompleteTarget", this.gameObject));
		
	
	}
	void RequestToLoadLevel()
	{
		// Index 0 loads the saved scene, index 1 does nothing, and other indices match no case.
		switch (currentIndex) {
		case 0:
			
			
			Application.LoadLevel(loadLevelName);
			break;
		
			case 1:
			
			break;
		}
	}
	
	 void MovementControl(Vector2 position) {	
		
		// activeInHierarchy keeps hidden overlays from reacting to taps.
		if (lockTex1.GetScreenRect().Contains(position) && !onTimeclick && lockTex1.gameObject.activeInHierarchy )
		{
			
			onTimeclick = true;

		}  
		if (lockTex2.GetScreenRect().Contains(position) && !onTimeclick && lockTex2.gameObject.activeInHierarchy )
		{
			
			onTimeclick = true;

		}


		if (lockTex3.GetScreenRect().Contains(position) && !onTimeclick && lockTex3.gameObject.activeInHierarchy )
		{

			onTimeclick = true;
		}


	}

	void checkLocks()
	{

		if (PlayerPrefs.GetString (GameEnums.Bike2UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike3UnLocked) == "true" &&
		    PlayerPrefs.GetString (GameEnums.Bike4UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike5UnLocked) == "true" &&
		    PlayerPrefs.GetString (GameEnums.Bike6UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike7UnLocked) == "true" &&
		    PlayerPrefs.GetString (GameEnums.Bike8UnLocked) == "true") {
			//when you have unlocked all bikes
			if(lockTex2){
				// Unset keys read as an empty string, so a bike with no saved key counts as
				// locked.
				lockTex2.gameObject.SetActive (false);
			}
		} 
		
		

		if (PlayerPrefs.GetInt (GameEnums.TotalUnlockedLevs) >= 15 && PlayerPrefs.GetString (GameEnums.Bike2UnLocked) == "true" &&
			PlayerPrefs.GetString (GameEnums.Bike3UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike4UnLocked) == "true" && 
			PlayerPrefs.GetString (GameEnums.Bike5UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike6UnLocked) == "true" && 
			PlayerPrefs.GetString (GameEnums.Bike7UnLocked) == "true" && PlayerPrefs.GetString (GameEnums.Bike8UnLocked) == "true") {
			//when you have unlocked all bikes and levels(15+(loop_levels))
			if(lockTex3){
				// Also needs at least 15 unlocked levels; a missing key reads as 0.
				lockTex3.gameObject.SetActive (false);
			}
		}


	}



}
