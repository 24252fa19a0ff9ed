/*
 * Shows the failed-run popup: Start finds the scene's GUITexture elements by name, sizes them from
 * the screen dimensions, disables the bike's engine audio source and runs the iTween entry
 * animation. Each left click that the ad manager's exit dialog is not blocking is tested against
 * the reset, more-games and home buttons. Reset reloads the current scene and home loads the menu,
 * and both clear the pause, time-scale and popup state.
 */
using UnityEngine;
using com.bribevia;

public class TryAgainPop : MonoBehaviour 
{
	GUITexture menuBg,audioBtn, resetBtn, homeBtn, stuntFail,mGamesBtn, closeBtn, achivements, google, noAds;
	public string levelName;
	public Color selectedOverColor;
	/// <summary>
	/// Mirrors whether this component is enabled. It is set in OnEnable and cleared in OnDisable
	/// and on either scene change, so other code can test it statically.
	/// </summary>
	public static bool showingTryAgain = false;

	// Use this for initialization
	void Awake(){
	}
	
	// Use this for initialization
	void Start () 
	{
		// Captured here so the reset button can reload the same scene by name.
		levelName = UnityEngine.Application.loadedLevelName;
		
		menuBg = GameObject.Find("blk").guiTexture;
		menuBg.pixelInset = new Rect( 0, 0, Screen.width, Screen.height );
		menuBg.transform.position = new Vector3(0,0,menuBg.transform.position.z);
		resetBtn = GameObject.Find("reset").guiTexture;
		// Insets scale with the screen: at 1920x1080 the reset button sits about 83 px from the
		// left and 432 px up, and is 480 px wide and 128 px tall.
		resetBtn.pixelInset = new Rect(Screen.width/23f, Screen.height/2.5f, Screen.width/4f, Screen.width/15 );
		
		stuntFail = GameObject.Find("StuntFail").guiTexture;
		stuntFail.pixelInset = new Rect(-Screen.width/90f, Screen.height/8f, Screen.width/3.5f, Screen.width/18 );
		
		mGamesBtn = GameObject.Find("Tgame").guiTexture;
		mGamesBtn.pixelInset = new Rect( Screen.width/1.64f, Screen.height/5f, Screen.width/4f, Screen.width/15 );
		
		homeBtn = GameObject.Find("home").guiTexture;
		homeBtn.pixelInset = new Rect ( Screen.width/14f, Screen.height/4.7f, Screen.width/4f, Screen.width/15 );
		
		GameObject.Find("BikeMoving").GetComponent<AudioSource>().enabled=false;
		StuntFailPopupEffect ();
	}
	
	void StuntFailPopupEffect(){
		// MoveFrom starts each element offset along y and eases it back to its placed position;
		// the buttons start after a 0.5 s delay, once the fail banner has begun moving.
		iTween.FadeTo(GameObject.Find("TryAgainScreen").gameObject, iTween.Hash("alpha", .5, "time", .4f, "delay", .2f, "easetype", "easeInOutBounce"));
		iTween.MoveFrom(GameObject.Find("StuntFail").gameObject, iTween.Hash("y", 1, "time", .8f, "delay",0,"easetype", "easeOutBack"));
			
		iTween.MoveFrom(GameObject.Find("reset").gameObject, iTween.Hash("y", -2, "time", .2f, "delay", .5f,"easetype", "easeOutExpo"));	
				
		iTween.MoveFrom(GameObject.Find("Tgame").gameObject, iTween.Hash("y", -2, "time", .2f, "delay", .5f,"easetype", "easeOutExpo"));
		
		iTween.MoveFrom(GameObject.Find("home").gameObject, iTween.Hash("y", -2, "time", .2f, "delay", .5f,"easetype", "easeOutExpo"));
				
	}
		
	void foradd(){
		
		Debug.Log("Showad>> Level Fail");
		if(MTSAdsManager.Instance)
		{
			MTSAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		}
	}
	
	void OnEnable(){
		showingTryAgain = true;
	}
	void OnDisable(){
		showingTryAgain = false;
	}
	// Update is called once per frame
	void Update ()
	{
		
		if (Input.GetMouseButtonDown(0) && !MTSAdsManager.Instance.IsExitShowing)
		{
			MovementControl (Input.mousePosition);
		}
		
	} // End Update
	
	void MovementControl (Vector2 position)
	{
		if (resetBtn.HitTest(position))
		{
			print("reset Game");
            camer.gamePause = false;
            // The camera-animation flag is cleared only when neither save point is set, and is
            // left as it is when either one is.
            if (!camer.savePoint1 && !camer.savePoint2)
            {
                CameraAnimScript.cameraAnimCompleted = false;
            }
			StopAllCoroutines();
			camTrigger.iscirclepoint=false;
			camer.circlepoint=false;
			// The lines after this call still run in this frame, restoring the time scale and
			// clearing the pause and popup flags.
			Application.LoadLevel(levelName);
			Time.timeScale = 1f;
			camer.gamePause = false;
			showingTryAgain = false;
		}
		if (mGamesBtn.GetScreenRect().Contains(position))
		{
			if(MTSAdsManager.Instance)
				MTSAdsManager.Instance.ShowMoreGames();
		}
		if (homeBtn.GetScreenRect().Contains(position))
		{
			print("home Game");
            camer.gamePause = false;
			Time.timeScale = 1f;
			camer.gamePause = false;
			showingTryAgain = false;
			Application.LoadLevel("MenuNew");
		}
	}//End MovementControl
	
}//Class
