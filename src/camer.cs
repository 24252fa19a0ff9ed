/*
 * Runs the camera, on-screen controls, pause button and elapsed-time label for a level scene.
 * Awake sizes GUI textures to the screen, reads the level number from the scene name, spawns the
 * chosen bike at the start point or a save point, and may freeze time behind a help screen.
 * LateUpdate then blends the camera offset and eases position and rotation toward the player,
 * while OnGUI handles pausing and draws the timer. Static fields such as gamePause, savePoint1/2
 * and mee carry state across scene reloads and to other scripts.
 */
using UnityEngine;
using System;

public class camer : MonoBehaviour {
	
	public Transform player; 
	public Vector3 relCameraPos;
	/// <summary>
	/// Left at its default of zero in this class, so startPos in LateUpdate is the player's own
	/// position.
	/// </summary>
	float relCameraPosMag;
	Vector3 newPos;
	/// <summary>
	/// Shared rate for both the position and the rotation lerp; LateUpdate switches it between 1,
	/// 1.5 and 3.
	/// </summary>
	float smooth = 3f;
	bool camview = false;
	Vector3 camview2;
	public Vector3 camview1;
	public Vector3 camview3;
	Vector3 camview4;
	public static bool circlepoint = false;
	bool point = false;
	string bikeToLoad;
	GameObject playerPoint;
	GUITexture helpPop;
	GUITexture helpClose;
	public bool isLevelStart;
	int helpCount ;
	GUITexture front;
	GUITexture back;
	GUITexture left;
	GUITexture right;

	public static bool isnotReset = true;

	/// <summary>
	/// Starts the clip only when nothing is playing, so the per-frame calls from Update don't
	/// restart it.
	/// </summary>
	public void playPlayAreaSound(){
		if (!audio.isPlaying) {
						audio.clip = playAreaSound;
						audio.Play ();
				}
		
		
	}
	/// <summary>
	/// Looping is switched off on the AudioSource of the object named MainCamera before the fail
	/// clip plays.
	/// </summary>
	public void playLevelFailSound()
	{
		
		audio.clip = levelFailSound;
		GameObject.Find ("MainCamera").GetComponent<AudioSource>().loop =false;
		audio.Play ();
	}
	   void Awake(){
		print ("loading sounds.............");
		// Static handle to the live instance for other scripts.
		mee = this;
		levelName = Application.loadedLevelName;
		// The scene name is parsed from index 10 on: "MR3DLevel-1" has ten characters before "1",
		// giving 1. int.Parse throws if that suffix isn't a number.
		levelNumber = int.Parse(levelName.Substring(10));

		pauseBg = GameObject.Find ("pauseScreen").guiTexture;
		// Pause panel size is a fraction of the screen; a 1280 px wide screen gives about 674 px.
		pauseBg.pixelInset = new Rect (0, 0, Screen.width / 1.9f, Screen.height / 1.6f);
		pauseBg.gameObject.SetActive (false);

		levelFailBg = GameObject.Find ("TryAgainScreen").guiTexture;
		levelFailBg.pixelInset  = new Rect (Screen.width/7, Screen.width/25, (Screen.width/4f), (Screen.height/1.6f));
		levelFailBg.gameObject.SetActive(false);
		ResetTimer ();

		front = GameObject.Find("Acceleration").guiTexture;
		back = GameObject.Find("back").guiTexture;
		left = GameObject.Find("tiltleft").guiTexture;
		right = GameObject.Find("tiltright").guiTexture;
		// All four control buttons are squares of width/8.5, so 1700 px gives 200 px.
		front.pixelInset = new Rect(0,0,Screen.width/8.5f,Screen.width/8.5f);
		back.pixelInset = new Rect(0,0,Screen.width/8.5f,Screen.width/8.5f);
		left.pixelInset = new Rect(0,0,Screen.width/8.5f,Screen.width/8.5f);
		right.pixelInset = new Rect(0,0,Screen.width/8.5f,Screen.width/8.5f);
			// Time stays frozen at timeScale 0 until the help screen is tapped in MovementControl.
			if(isLevelStart)
		{
			Time.timeScale = 0;
			helpPop = GameObject.Find("helpScreen").guiTexture;
			helpPop.pixelInset = new Rect (0, 0, Screen.width, Screen.height);

			helpClose = GameObject.Find("helpClose").guiTexture;
		
			// startingAudio is static, so only the first level start in a run sets gamePause,
			// which hides the pause button and mutes audio in OnGUI.
			if(!startingAudio)
			{
				startingAudio = true;
				gamePause =true;
			}


			print("in levelStart");
		}
		// helpDisplayed is static, so on later loads of level 1 time resumes and the help screen
		// is hidden.
		if(helpDisplayed)
		{
			if(Application.loadedLevelName == "MR3DLevel-1")
			{
				Time.timeScale =1;
				print("help");
			
				helpPop.gameObject.SetActive(false);
			}
		}




		 camview2  = new Vector3(-25,5,-15);
		 camview1  = new  Vector3(6,3,-4);
		 camview3 = new Vector3(-20,-5,-50);
		 camview4 =  new Vector3(20,-5 , 10);
		if(!noSavePoints)
		
		{
			savePointObj1 = GameObject.Find("SavePoint1");
			savePointObj2 = GameObject.Find("SavePoint2");
		}
			// With no selected bike the resource "Playerbike1" is spawned.
			bikeToLoad = selectedBikeData.selectedbike;
				if(bikeToLoad == null)
				{
					bikeToLoad = "Playerbike1";
				}
				playerPoint = GameObject.Find("playerPoint");
				var LoadPlayerBike = Instantiate(Resources.Load(bikeToLoad)) as GameObject;
				// Placement order: savePoint2 wins over savePoint1, which wins over playerPoint;
				// save point positions are raised 2 units.
				if(!savePoint1 && !savePoint2)
				{
					LoadPlayerBike.transform.position = playerPoint.transform.position;
				}
		if(!noSavePoints)
		{
			if (savePoint1 && !savePoint2)
			{
				LoadPlayerBike.transform.position = savePointObj1.transform.position + new Vector3(0,2,0);
			}
			
			if (savePoint2)
			{
				LoadPlayerBike.transform.position = savePointObj2.transform.position + new Vector3(0,2,0);
			}
		}

				player = GameObject.Find("body").transform;

		LevelName = Application.loadedLevelName;
		currentlevel = int.Parse(LevelName.Substring(10));

		print ("savePoint1"+savePoint1);
		print ("savePoint2"+savePoint2);


		// Sound comes back on at load unless the mute flag is set.
		if(!mute.mute1)
		{
			AudioListener.volume = 1f;			
		}

	}
	/// <summary>
	/// Static, so reached save points survive a scene reload and decide where Awake spawns the
	/// bike.
	/// </summary>
	public static bool savePoint1;
	public static bool savePoint2;
	GameObject savePointObj1;
	GameObject savePointObj2;
	public bool noSavePoints;


	/// <summary>
	/// Each Lerp moves the offset a fraction deltaTime × rate of the remaining gap, e.g. about 1.7%
	/// per frame at 60 fps for rate 1; the later blends in this method act on the result of the
	/// earlier ones.
	/// </summary>
	void LateUpdate () {
		camview = Motorcycle_Controller.onGround;
			circlepoint = camTrigger.iscirclepoint;
		if ( camview) {
			relCameraPos = Vector3.Lerp(relCameraPos,camview2,Time.deltaTime * 1);
		}

		else
		{
			relCameraPos = Vector3.Lerp(relCameraPos,camview2,Time.deltaTime * 1);
		}


		if ( circlepoint) {

			relCameraPos = Vector3.Lerp(relCameraPos,camview3,Time.deltaTime * 5);
			smooth = 1.5f;
		}

		// For the first 6 s of the level the camera follows more slowly, at 1 instead of 3.
		if ( !circlepoint) {
			
			relCameraPos = Vector3.Lerp(relCameraPos,camview1,Time.deltaTime * 1);
				if(Time.timeSinceLevelLoad < 6)
				{
					smooth = 1;
				}
				else {
					smooth = 3;
				}
		}


		if ( point) {
			
			relCameraPos = Vector3.Lerp(relCameraPos,camview4,Time.deltaTime * 1);
		}
		if (!point) {
			relCameraPos = Vector3.Lerp(relCameraPos,camview1,Time.deltaTime * 1);
		}

		
		// Candidates run from the offset position to startPos in quarter steps.
		Vector3 progressivePos = player.position + relCameraPos;
		Vector3 startPos = player.position + Vector3.up * relCameraPosMag;
		Vector3[] checkPoints = new Vector3[5];
		checkPoints[0] = progressivePos;
		checkPoints[1] = Vector3.Lerp (progressivePos, startPos, 0.25f);
		checkPoints[2] = Vector3.Lerp (progressivePos, startPos, 0.5f);
		checkPoints[3] = Vector3.Lerp (progressivePos, startPos, 0.75f);
		checkPoints[4] = startPos;
		for (int i = 0; i < checkPoints.Length; i++) {
				// ViewingPosCheck accepts its first candidate, so newPos ends as checkPoints[0].
				if (ViewingPosCheck(checkPoints[i]))
						break;
		}

		// With smooth 3 at 60 fps the camera closes 5% of the gap to newPos each frame.
		transform.position = Vector3.Lerp (transform.position, newPos, smooth * Time.deltaTime);  
		SmoothLookAt ();
	}





	 /// <summary>
	 /// Help taps are read only on a level start; the play-area sound waits for the camera intro to
	 /// finish and for no crash.
	 /// </summary>
	 void Update(){
		if(isLevelStart)
		{
				if(Input.GetMouseButtonDown(0))
				{
					MovementControl(Input.mousePosition);
				}
		}
		if(CameraAnimScript.cameraAnimCompleted && !Motorcycle_Controller.crash )
		{
			playPlayAreaSound();
		}





	}
	/// <summary>
	/// A tap inside the help texture closes it once, resumes time and unpauses; helpDisplayed
	/// blocks repeats.
	/// </summary>
	void MovementControl(Vector2 position) {	
			if (helpPop.GetScreenRect().Contains(position) && !helpDisplayed)
			{
				helpPop.gameObject.SetActive(false);		
				Time.timeScale = 1 ;
				helpDisplayed = true;
				gamePause = false;
				print("close the Help");
			}

	}

	 bool ViewingPosCheck (Vector3 checkPos) {
		newPos = checkPos;
		return true;
	}
	
	/// <summary>
	/// Rotation eases toward facing the player at the same smooth rate as the position.
	/// </summary>
	void SmoothLookAt () {
		Vector3 relPlayerPosition = player.position - transform.position;
		Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth * Time.deltaTime);
	}
	
	void Start () {
		pausebtnposs = -100;

	}
	
	
	int pausebtnposs ;
	float size;
	void OnGUI()
	{
		// The whole HUD is hidden while the try-again popup shows.
		if (TryAgainPop.showingTryAgain) {
						return;
				}
			// Integer division sets the font size: 1400 px / 35 gives 40, and the string round
			// trip parses "40".
			size = (Screen.width/35);
			GUIStyle s =new GUIStyle();
			s.font = myFont;	
			s.normal.textColor = Color.white ;
			s.fontSize =int.Parse(size+""); 

			
		
		if(!gamePause)
		{
			pausebtnposs = 20;				
			// Pausing is ignored once the bike has crashed.
			if(	GUI.Button(new Rect (Screen.width - 80 ,pausebtnposs ,70,70 ),"", pauseStyle) && !Motorcycle_Controller.crashed)
			{	
				
				Time.timeScale = 0;
				pauseBg.gameObject.SetActive(true);	
				gamePause = true;
			}
		}
		else
		{
			// While paused the button is drawn at y -100, above the top of the screen.
			pausebtnposs = -100;	
			if(	GUI.Button(new Rect (Screen.width - 80 ,pausebtnposs ,70,70 ),"", pauseStyle))
			{
				Time.timeScale = 1;
				pauseBg.gameObject.SetActive(false);	
				gamePause = false;
			}
		}

		// Audio is silenced while paused and restored when running unless muted.
		if (gamePause) {
			AudioListener.volume =0f;			
			}

		if(!gamePause)
		{
			if(!mute.mute1)
			{
				AudioListener.volume = 1f;			
			}
		}
		
		
		

		GUIStyle ss =new GUIStyle();
		ss.font = myFont;	
		ss.normal.textColor = Color.black ;
		ss.fontSize =25;

		// countDownSeconds is never assigned in this class, so it stays 0 and restSeconds is minus
		// the elapsed time. For 75.3 s: CeilToInt gives -75, -75 % 60 = -15 and -75 / 60 = -1, and
		// Abs turns these into "01:15".
		var currentLength = Time.time - startTime;
		restSeconds = countDownSeconds - currentLength;
		
		roundedRestSeconds = Mathf.CeilToInt(restSeconds);
		displaySeconds = Math.Abs(roundedRestSeconds % 60);
		displayMinutes = Math.Abs(roundedRestSeconds / 60);
		text = string.Format( "{0:00}:{1:00}", displayMinutes, displaySeconds);
		
		 GUI.Label(new Rect(Screen.width/2 - 40 ,(Screen.height/20) ,100 ,50),text,s );
		
	
	}



	/// <summary>
	/// Set by ResetTimer; the label counts from this moment.
	/// </summary>
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	private int displaySeconds;
	private int displayMinutes;
	private int countDownSeconds;
	private string text;

	public static void ResetTimer() {
				startTime = Time.time;
		}
	
	public static string LevelName;
	


	/// <summary>
	/// Static pause flag shared with other scripts; OnGUI mutes audio while it is true.
	/// </summary>
	public static bool gamePause = false;
	public GUIStyle pauseStyle;
	public Font myFont;
	static bool helpDisplayed = false;
	public static  int currentlevel;
	public static int levelNumber;
	public static camer mee;


	GUITexture pauseBg;
	public GUITexture levelFailBg;
	
	
	public static string levelName;

	
	public AudioClip levelFailSound;

	public AudioClip playAreaSound;
	public static bool startingAudio;
	
}
