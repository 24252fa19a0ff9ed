/*
 * Runs the level-selection screen. Start sizes the back, more-games and title textures from the
 * screen width. Update handles clicks on the back and more-games textures. OnGUI draws next and
 * previous buttons that page the levels object sideways in steps of 325 units.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
	
	public bool unlock;
	int levelcompletecheck1;
	GUITexture backBg ;
	GUITexture mGames;
	GUITexture title;
	public GameObject levels;
	int clickCount = 0;
	public string selectedCar;
	public Texture2D nextText;
	public Texture2D prevTex;
	public GUIStyle nextStyle;
	public GUIStyle prevStyle;
	public Color selectedOverColor;
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	int totallevels = 5;
	int increase = 325;
	float[] num = new float[4];
	int[] numbers = new int[] {1000,2000,3000,4000,5000,6000,7000,8000,9000,10000,12000,15000,20000};
	
	// Use this for initialization
	void Start () {
		backBg = GameObject.Find("back").guiTexture;
		backBg.pixelInset = new Rect(0,0,Screen.width/(9),Screen.width/16);
		mGames = GameObject.Find("MGames").guiTexture;
		mGames.pixelInset = new Rect(0,0,Screen.width/(9),Screen.width/16); 
		title = GameObject.Find("levelTitle").guiTexture;
	
		
		title.pixelInset = new Rect(0,0,Screen.width/3,Screen.width/8);
		
		
	}
	
	void Update(){
		
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		
	}
	
	
	
	void MovementControl(Vector2 position)
	{
		
	 if (backBg.GetScreenRect().Contains(position))
		{
			backBg.guiTexture.color = selectedOverColor;
			Loading.levelName = "bikeselection";
			Application.LoadLevel("LoadingScene");
		}
		if (mGames.GetScreenRect().Contains(position))
		{
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.ShowMoreGames();
			}
		}
	}
	void OnGUI()
	{
	
		// clickCount counts pages moved, from 0 to totallevels - 1, and each button appears only
		// when there is a page in its direction. Pressing next with the strip at x 0 restarts the
		// count at 1. The move goes to clickCount * -325, so two presses reach -650.
		if(clickCount < totallevels-1)
		{
			if(GUI.Button(new Rect(Screen.width / 1.15f,Screen.height / 1.25f,(Screen.width/16),Screen.width/18),string.Empty,nextStyle))
			{
				clickCount ++;
				if(levels.transform.position.x == 0)
					clickCount = 1;
				if(levels.transform.position.x != -300)
				{
					iTween.MoveTo(levels,iTween.Hash("x",clickCount * -increase,"time",0.1));
				}
			}
		}
	
		if(clickCount > 0)
		{
			if(GUI.Button(new Rect(Screen.width / 1.3f,Screen.height / 1.25f,(Screen.width/16),Screen.width/18),string.Empty,prevStyle))
			{
				// Going back from page 1 snaps to x 0. From later pages it moves 325 right of the
				// current position, so from -650 it goes to -325.
				if(levels.transform.position.x != 0)
				{
					clickCount --;
					if(clickCount < 1)
						iTween.MoveTo(levels,iTween.Hash("x",(clickCount * (increase)),"time",0.1));
					
					else
						iTween.MoveTo(levels,iTween.Hash("x",levels.transform.position.x + increase,"time",0.1));
				}
			}
		}
			
	}
}
