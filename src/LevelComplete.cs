/*
 * Runs the level-complete screen. On start it animates the panel in, rescales its GUITextures to
 * the screen, works out the next level's name and records unlocked levels and bikes in
 * PlayerPrefs. Timed Invoke calls then drive the rest in order: at 1s scoreposs grades the finish
 * time into one to five stars and a score that is added to the saved total, and at 1.93s SetEffect
 * animates that many star textures. An ad follows at 2.3s and fireworks at 3s. OnGUI draws the
 * star image and score labels from the flags that grading sets, and Update routes clicks to the
 * panel buttons.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	
	/// <summary>
	/// /variables declared for star image LEVEL COMPLETE POPUP
	/// </summary>
	public Texture2D starTex1,starTex2,starTex3,starTex4,starTex5;
	/// <summary>
	/// The star rectangles are computed once, from the screen size when the component is created,
	/// so a later resolution change does not move them. OnGUI uses star1 for three to five stars,
	/// star2 for two and star3 for one.
	/// </summary>
	private Rect star1 = new Rect(Screen.width/2-(Screen.width/9),Screen.height/3.2f,Screen.width/4.5f,Screen.height/12);
	private Rect star2 = new Rect(Screen.width/2-(Screen.width/12),Screen.height/3.2f,Screen.width/6.5f,Screen.height/12);
	private Rect star3 = new Rect(Screen.width/2-(Screen.width/28),Screen.height/3.4f,Screen.width/15.5f,Screen.height/10);

	//End of LevelComplete

	public GameObject lvlcomplete;
	/// <summary>
	/// These hold scratch results of buttoncalculations. xfun, xdashfun, ydashfun and zfun write
	/// them in that order, and resolutionIndependent then reads them for the texture being resized.
	/// </summary>
	float xval, xdashval, ydashval, zval;
	GUITexture[] lvlcompletetextures;
	GUITexture [] allscreens;
	public AudioClip blastSound;
	
	public GUITexture tex1;
	bool draw2Stars = false,draw3Stars = false,draw1Stars = false,draw4Stars = false,draw5Stars = false;
	/// <summary>
	/// Points for this finish, from 100 to 500, set by showRating and shown by OnGUI.
	/// </summary>
	public static int levelscore;
	public Camera cam;
	GUITexture lCompleteBg;
	GUITexture title;
	GUITexture playBtn;
	GUITexture Lcbike;
	GUITexture mGamesBtn;
	GUITexture lBoard;
	GUITexture achivements;
	GUITexture google;
	GUITexture LCscore;
	GUITexture LCTitle;
	GUITexture LCtotalscore;
	GUITexture resetbutton;
	GUITexture ShareonFB;
	GUITexture homebtn;
	GUITexture rating;
	GUITexture notSignedIn;
	public Texture2D GsignedIn; 
	public static bool levelcomplete;
	public static bool fromLevelComplete;
	public static string nextLevel;
	public Color selectedOverColor;
	int increment;
	public GameObject firework;
	float lvlscoreposs, tscoreposs;
	public static bool showScore;
	int _totalSecs;
	GUITexture TEX_EMPTYSTAR,TEX_STAR1,TEX_STAR2,TEX_STAR3,TEX_STAR4,TEX_STAR5;
	/// <summary>
	/// Star count from 1 to 5, set by showRating. It stays 0 until then, and SetEffect matches no
	/// case for 0, so grading must run before SetEffect.
	/// </summary>
	int showStar;
	void Awake()
	{
		if (MTSAdsManager.Instance)
		{
			MTSAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		}
		camer.savePoint1 = false;
		camer.savePoint2 = false;
	
	}
	void Start () {
		//initiating variables
	
		lvlscoreposs = 0.8f; // levelcomplete score
		tscoreposs = 0.9f;  // totalscore

		
		
		// Both arrays must be filled before resolutionIndependent runs, because it walks
		// allscreens.
		lvlcompletetextures = lvlcomplete.transform.GetComponentsInChildren<GUITexture>();
		allscreens = this.transform.GetComponentsInChildren<GUITexture>();
		// itween for the lvlcomplete
		
		lvlcompletein(); // lvlcomplete animation
		
		resolutionIndependent();
		// for saving camera position
		camer.savePoint1 = false;
		camer.savePoint2 = false;
		// Star textures are looked up here. SetEffect, invoked 1.93s later, depends on them and on
		// the grading that scoreposs has already done at 1s.
		GetGUITextue();
		//functions
		
		Invoke("runActions", 1.93f);
		
		// The level name must have at least ten characters, and only digits after them, or
		// Substring or int.Parse throws. For example, a ten-character prefix followed by "7" gives
		// increment 8.
		increment = int.Parse(destinationCheck.levelName.Substring(10));
		increment ++;
		// The next level's name is the finished one's ten-character prefix and the next number.
		nextLevel = destinationCheck.levelName.Substring(0, 10) + increment.ToString();
		levelcomplete = true;
		unlocklevel = camer.currentlevel;
		print(increment+"increment"+nextLevel + "unlocklevel" + unlocklevel);
		
		// The stored unlock count only ever rises: replaying an earlier level gives a smaller
		// increment and leaves it unchanged.
		if (increment > PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevs, increment);
		}

		// Bike2 unlocks at any count of 3 or more, but the later bikes test for an exact count.
		// Each of them is set only while the stored total equals exactly 6, 8, 9, 10, 12 or 14.
		if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3)
		{
			PlayerPrefs.SetString(GameEnums.Bike2UnLocked, "true");
					}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 6)
		{
			PlayerPrefs.SetString (GameEnums.Bike3UnLocked,"true");
			
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 8)
		{
			PlayerPrefs.SetString (GameEnums.Bike4UnLocked,"true");
			
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 9)
		{
			PlayerPrefs.SetString (GameEnums.Bike5UnLocked,"true");
			
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 10)
		{
			PlayerPrefs.SetString (GameEnums.Bike6UnLocked,"true");
			
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 12)
		{
			PlayerPrefs.SetString (GameEnums.Bike7UnLocked,"true");
			
		}
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) == 14)
		{
			PlayerPrefs.SetString (GameEnums.Bike8UnLocked,"true");
			
		}
		
		print("Unityy Total Unlocked levels" + PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) + "unlocklevel" + unlocklevel);
		Invoke("submitScore",1f);
		
	
		camer.savePoint1 = false;
		camer.savePoint2 = false;

	}
	
	void GetGUITextue ()
	{
		GameObject goTEXEMPTYSTAR	= GameObject.Find("TEX_EMPTYSTAR");
		GameObject goTEXSTAR1		= GameObject.Find("Tex_Star1");
		GameObject goTEXSTAR2		= GameObject.Find("Tex_Star2");
		GameObject goTEXSTAR3		= GameObject.Find("Tex_Star3");
		GameObject goTEXSTAR4		= GameObject.Find("Tex_Star4");
		GameObject goTEXSTAR5		= GameObject.Find("Tex_Star5");
		
		
		TEX_EMPTYSTAR		= goTEXEMPTYSTAR.guiTexture;
		TEX_STAR1			= goTEXSTAR1.guiTexture;
		TEX_STAR2			= goTEXSTAR2.guiTexture;
		TEX_STAR3			= goTEXSTAR3.guiTexture;
		TEX_STAR4			= goTEXSTAR4.guiTexture;
		TEX_STAR5			= goTEXSTAR5.guiTexture;
	}
	void submitScore () {
		Debug.Log("submit Score");
	}
	
	void runActions()
	{
		SetEffect();
	}
	
	/// <summary>
	/// Grades the absolute finish time. Up to 30s gives five stars and 500, 31 to 49 gives four and
	/// 400, 50 to 80 gives three and 300, 81 to 120 gives two and 200, and above 120 gives one and
	/// 100. For example, 45s gives four stars and 400 points. The draw flag picks the image OnGUI
	/// paints, and showStar sets how many stars SetEffect animates.
	/// </summary>
	void showRating()
	{
		
		
		
		
		_totalSecs = System.Math.Abs(destinationCheck.totalSeconds);
		
		
		if(_totalSecs > 30 && _totalSecs < 50)
		{draw4Stars = true; showStar = 4;
			levelscore = 400; 
		}
		else if(_totalSecs >= 50 && _totalSecs <=80 )
		{
			draw3Stars = true; showStar = 3; levelscore = 300;}
		
		else if(_totalSecs > 80 && _totalSecs <= 120)
		{	draw2Stars = true; showStar = 2;levelscore = 200;}
		else if(_totalSecs > 120)
		{draw1Stars = true; showStar = 1;levelscore = 100;}
		
		else if(_totalSecs <= 30)
		{	draw5Stars = true; showStar = 5;levelscore = 500;}
		
	
		// The level score is added to the saved running total each time this screen grades a
		// finish, including replays.
		int totalScore = PlayerPrefs.GetInt(GameEnums.Score) + levelscore;
		
		PlayerPrefs.SetInt(GameEnums.Score,totalScore);

	}
	
	
	/// <summary>
	/// Animates the first showStar star textures, staggered 0.2s apart from a 0.6s delay so the
	/// stars appear one after another. Each fades to full alpha and scales its x and y to zero over
	/// 0.2s. Values other than 1 to 5 match no case, so nothing animates.
	/// </summary>
	void SetEffect()
	{
		switch(showStar)
		{
		case 1:	
			iTween.FadeTo(TEX_STAR1.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.6,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.6, "easetype", "easeInOutExpo"));

			break;
		case 2:
			iTween.FadeTo(TEX_STAR1.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.6,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.6, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR2.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.8,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.8, "easetype", "easeInOutExpo"));
			break;
			
		case 3:
			iTween.FadeTo(TEX_STAR1.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.6,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.6, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR2.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.8,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.8, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR3.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR3.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1, "easetype", "easeInOutExpo"));
			break;
			
		case 4:
			iTween.FadeTo(TEX_STAR1.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.6,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.6, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR2.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.8,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.8, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR3.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR3.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR4.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1.2,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR4.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1.2, "easetype", "easeInOutExpo"));
			break;
			
		case 5:
			iTween.FadeTo(TEX_STAR1.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.6,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR1.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.6, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR2.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",0.8,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR2.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",0.8, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR3.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR3.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR4.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1.2,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR4.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1.2, "easetype", "easeInOutExpo"));
			
			iTween.FadeTo(TEX_STAR5.gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1.4,"easetype","easeInOutExpo"));
			iTween.ScaleTo(TEX_STAR5.gameObject,iTween.Hash("x", 0, "y", 0, "time", 0.2,"delay",1.4, "easetype", "easeInOutExpo"));
			break;
		}
	}
	
	/// <summary>
	/// Only the frame the left button goes down is handled, so a held press acts once.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
	}
	
	
	
	public static int unlocklevel;
	
	/// <summary>
	/// Starts the panel's entrance tweens on objects found by name. Every named object must exist
	/// in the scene, or Find returns null and the .gameObject access throws. It also schedules
	/// grading at 1s, the ad at 2.3s and the fireworks at 3s.
	/// </summary>
	void lvlcompletein()
	{
		Invoke("scoreposs",1f);
		iTween.FadeTo(GameObject.Find("Ugblk1").gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",0,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Ugselect").gameObject,iTween.Hash("alpha",0.5,"time",0.5,"delay",0,"easetype","easeOutExpo"));
		
		iTween.MoveFrom(GameObject.Find("Ugselect").gameObject,iTween.Hash("y",2,"time",0.8,"delay",0,"easetype","easeOutBack"));
		
		
		iTween.FadeTo(GameObject.Find("Ugbike").gameObject,iTween.Hash("alpha",0.5,"time",0.8,"delay",0.7,"easetype","easeInOutBounce"));
		iTween.FadeTo(GameObject.Find("lvlcomscorebox").gameObject,iTween.Hash("alpha",0.5,"time",0.8,"delay",0.7,"easetype","easeInOutBounce"));
		
		iTween.FadeTo(GameObject.Find("Lvlcompletefb").gameObject,iTween.Hash("alpha",0.5,"time",0.4,"delay",0.8,"easetype","easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Lvlcompleteovrscore").gameObject,iTween.Hash("alpha",0.4,"time",0.8,"delay",0.9,"easetype","easeInOutBounce"));
		iTween.FadeTo(GameObject.Find("Lvlcompletestuntcore").gameObject,iTween.Hash("alpha",0.4,"time",0.8,"delay",0.9,"easetype","easeInOutBounce"));
		iTween.MoveFrom(GameObject.Find("Lvlcompletemenubtn").gameObject,iTween.Hash("y",4,"time",0.8,"delay",0.5,"easetype","easeOutExpo"));
		
		
		iTween.MoveFrom(GameObject.Find("Lvlcompletetrybtn").gameObject,iTween.Hash("y",-4,"time",0.8,"delay",1.5,"easetype","easeOutExpo"));
		
		iTween.MoveFrom(GameObject.Find("Lvlcompletemgbtn").gameObject,iTween.Hash("y",-4,"time",0.8,"delay",1,"easetype","easeOutExpo"));
		// The next button slides in only while unlocklevel is 15 or less, the same condition
		// MovementControl uses to accept a click on it.
		if(unlocklevel <= 15)
			iTween.MoveFrom(GameObject.Find("Lvlcompletenextbtn").gameObject,iTween.Hash("y",-4,"time",0.8,"delay",1.5,"easetype","easeOutExpo"));
		
		
		Invoke("ShowAdd",2.3f);
		Invoke("FireEffect",3f);
	}
	
	void ShowAdd()
	{
		if(MTSAdsManager.Instance)
		{
			MTSAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}
	
	void FireEffect()
	{
		Instantiate(firework, new Vector3(0,1.1f,16.25f) , Quaternion.identity);
	}
	
	/// <summary>
	/// Runs 1s after the panel starts animating in. It moves the score label positions, grades the
	/// run and turns the score labels on, so the scores appear only after the panel.
	/// </summary>
	void scoreposs()
	{
		lvlscoreposs = 1.8f;
		tscoreposs = 1.9f;
		showRating();
		showScore = true;
		CancelInvoke("scoreposs");
	}
	
	/// <summary>
	/// Each button is tested with its own if against its current screen rectangle, so a click
	/// inside overlapping rectangles triggers every matching action. The next and menu buttons both
	/// go to the menu scene through LoadingScene after resetting the camera animation flags and
	/// hiding the score. The retry button loads camer.LevelName directly, with no loading scene.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if (GameObject.Find("Lvlcompletenextbtn").guiTexture.GetScreenRect().Contains(position) && (unlocklevel <= 15))
		{
			selectedBikeData.cameFromLevelCompeter = true;
			
			// Loading.levelName must be set before LoadingScene loads, since Loading reads it to
			// pick the scene to stream.
			Loading.levelName = "MenuNew";
			CameraAnimScript.playCameraAnim = false;
			
			CameraAnimScript.cameraAnimCompleted = false;
			showScore = false;
			Application.LoadLevel("LoadingScene");
		}
		
		if (GameObject.Find("Lvlcompletetrybtn").guiTexture.GetScreenRect().Contains(position))
		{
			camer.savePoint1 = false;
			camer.savePoint2= false;
			CameraAnimScript.playCameraAnim = false;

			CameraAnimScript.cameraAnimCompleted = false;
			showScore = false;

			Application.LoadLevel(camer.LevelName);

		}
			
		if (GameObject.Find("Lvlcompletemenubtn").guiTexture.GetScreenRect().Contains(position))
		{
			Loading.levelName = "MenuNew";
			CameraAnimScript.playCameraAnim = false;

			CameraAnimScript.cameraAnimCompleted = false;
			showScore = false;
			
			Application.LoadLevel("LoadingScene");
		}
		if (GameObject.Find("Lvlcompletefb").guiTexture.GetScreenRect().Contains(position))
		{
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.Share();
			}
			
			
			
			Debug.Log("share");
			
		}
		
		
		if (GameObject.Find("Lvlcompletemgbtn").guiTexture.GetScreenRect().Contains(position))
		{
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.ShowMoreGames();
			}
			Debug.Log("more game");
		}
	}
	
	///Events callback
	void authenticationSucceededEvent(string param)
	{
		google.guiTexture.texture = GsignedIn;
		GSConfig.isSignG = true;
	}
	//END of Events

	//OnGUI
	public Font myFont;  // custom font can have other fonts or textures
	float size;  // custom size for fonts and textures
	/// <summary>
	/// Runs on every GUI event. A grading sets only one star flag, so one star image is drawn.
	/// </summary>
	private void OnGUI()
	{
		// Screen.width / 25 is integer division, so size is a whole number and its string parses
		// as an int. At 1280 pixels wide the font size is 51.
		size = Screen.width / 25;
		
		GUIStyle labelStyle = new GUIStyle();
		labelStyle.font = myFont;
		labelStyle.normal.textColor = Color.white;
		labelStyle.fontSize = int.Parse(size.ToString());
		if (draw2Stars == true)
		{
			GUI.DrawTexture(this.star2, starTex2, ScaleMode.StretchToFill, true, 10);
		}	
		if(draw1Stars == true)
		{
			GUI.DrawTexture(this.star3, starTex1, ScaleMode.StretchToFill, true, 10);
		}

		if (draw3Stars == true)
		{
			GUI.DrawTexture(this.star1, starTex3, ScaleMode.StretchToFill, true, 10);
		}
		if (draw4Stars == true)
		{
			GUI.DrawTexture(this.star1, starTex4, ScaleMode.StretchToFill, true, 10);
		}
		if (draw5Stars == true)
		{
			GUI.DrawTexture(this.star1, starTex5, ScaleMode.StretchToFill, true, 10);
		}
		
		if (showScore == true)
		{
			// The level score goes on the right and the saved total on the left; both appear only
			// after scoreposs sets showScore.
			GUI.Label(new Rect(Screen.width/(1.38f),Screen.height/(1.9f),100,50), levelscore.ToString() , labelStyle);
			GUI.Label(new Rect(Screen.width/(5.7f),Screen.height/(1.9f),100,50), PlayerPrefs.GetInt(GameEnums.Score).ToString() , labelStyle);
		}
		
	}
		
	//All the resolution dependent function come over here..

	void resolutionIndependent()
	{
		// Every texture not tagged bg is resized against a 1280-pixel-wide design. The helper
		// chain gives ydashval = 1280 / width and zval = 1280 / height, so the new size is
		// Screen.width * width / 1280 by Screen.width * height / 1280, centred on the texture's
		// position. For example, a 200 by 100 inset on a 640-wide screen becomes 100 by 50. The
		// 480 argument cancels out. Textures tagged bg are stretched to fill the screen.
		foreach(GUITexture child in allscreens)
		{
			if(child.gameObject.tag != "bg")
			{
				buttoncalculations(child.pixelInset.width , child.pixelInset.height , 1280f , 480f ); 
				child.pixelInset = new Rect(-(Screen.width / ydashval) / 2, -(Screen.width / zval) / 2 , (Screen.width / ydashval), Screen.width / zval);
				continue;
			}else
				child.pixelInset = new Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
		}
	}
	
	void xfun(float buttonwidth , float buttonheight)
	{
		xval = (buttonwidth / buttonheight);
	}
	
	void xdashfun(float buttonwidth , float pageres , float minscreen)
	{
		xdashval = ((buttonwidth * minscreen) / pageres);
	}
	
	void ydashfun(float minscreen , float xdashval)
	{
		ydashval = minscreen / xdashval ;
	}
	
	void zfun()
	{
		zval = xval * ydashval;
	}
		
	/// <summary>
	/// The four steps must run in this order, since each later step reads the fields set before it.
	/// The results are left in the shared fields rather than returned.
	/// </summary>
	void buttoncalculations(float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xfun(buttonwidth , buttonheight);
		
		xdashfun(buttonwidth , pageres , minscreen);
		
		ydashfun(minscreen , xdashval);
		
		zfun();

		return;
	}
}
