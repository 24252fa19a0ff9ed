/*
 * Builds and animates the settings screen. Start finds each GUITexture by name and sets its pixel
 * size from the screen width. It then staggers iTween fades and slides: the background, title,
 * logos and text appear first, and the buttons slide in between 2 and 3.1 s. It registers
 * fbShareSuccess for the "postDone" event, which swaps the share button's texture. Update tests
 * each left click against the button rectangles.
 */
using UnityEngine;

public class settingsAllign : MonoBehaviour {
	
	GUITexture settingsBg, production, title,twit, mGamesBtn,bribeviaLog,achivements,google,copyright, LCTitle, web, resetbutton, ShareonFB, homebtn, twitterbtn, stuntmania,mute;
	/// <summary>
	/// Target positions for the slide-ins; MoveTo reads only their y values, in the 0 to 1 screen
	/// range that GUITexture positions use.
	/// </summary>
	Vector3 _titlePos = new Vector3(0.43f,0.68f,1);
	Vector3 _settingsPos = new Vector3(0.28f,0.12f,0);
	Vector3 _mGamesPos = new Vector3(0.64f,0.13f,0);
	Vector3 _stuntmaniaPos = new Vector3(0.30f,0.49f,1);
	Vector3 _lBoardPos = new Vector3(0.30f,0.12f,1);
	Vector3 _googlePos = new Vector3(0.21f,0.55f,1);
	Vector3 _fbPos = new Vector3(0.21f,0.63f,1);
	Vector3 _LCTitlePos = new Vector3(0.33f,0.8f,1);
	Vector3 _mutePos = new Vector3(0.4f,0.13f,1);
	Vector3 _webPos = new Vector3(0.30f,0.38f,1);
	Vector3 _resetButtonPos = new Vector3(0.28f,0.13f,1);
	Vector3 _homeBtnPos = new Vector3(0.52f,0.13f,1);
	Vector3 _FbPos = new Vector3(0.21f,0.63f,1);
	Vector3 _twitPos = new Vector3(0.21f,0.47f,1);
	Vector3 _productPos = new Vector3(0.52f,0.58f,1);
	Vector3 _copyPos = new Vector3(0.40f,0.30f,1);
	Vector3 _bribeviaPos = new Vector3(0.458f,0.34f,1);
	public Texture2D shareSuccess;
	public GUIText fbStatusText;
	string nextLevel;
	public Color selectedOverColor;
	int increment;
	public Font myFont;
	// Use this for initialization
	void Start () {
		settingsBg = GameObject.Find("settingsBG").guiTexture;
		// The background fills the screen; the other elements get only a size here, with a zero
		// offset, so their placement comes from their transforms.
		settingsBg.pixelInset = new Rect( 0, 0, Screen.width, Screen.height );
		
		production = GameObject.Find("production").guiTexture;
		production.pixelInset = new Rect (0, 0, Screen.width/6.5f, Screen.width/20);
		
		mGamesBtn = GameObject.Find("Mgames").guiTexture;
		// Sizes follow the screen width alone: a 1280 px wide screen gives this button 128 by 71
		// px, whatever the height.
		mGamesBtn.pixelInset = new Rect(0, 0, Screen.width/10, Screen.width/18);
		
		title = GameObject.Find("settingsTitle").guiTexture;
		title.pixelInset = new Rect(0,0,Screen.width/3f, Screen.width/8.5f);
		
		bribeviaLog = GameObject.Find("timuzlogo").guiTexture;
		bribeviaLog.pixelInset = new Rect(0,0,Screen.width/3.8f, Screen.width/10);
		
		stuntmania = GameObject.Find("stuntmania").guiTexture;
		stuntmania.pixelInset = new Rect(0,0,Screen.width/6, Screen.width/8);
		
		google = GameObject.Find("G+").guiTexture;
		google.pixelInset = new Rect(0,0,Screen.width/20, Screen.width/20);
		
		web = GameObject.Find("web").guiTexture;
		web.pixelInset = new Rect(0,0,Screen.width/9f, Screen.width/28f);
		
		mute = GameObject.Find("mute").guiTexture;
		mute.pixelInset = new Rect(0,0,Screen.width/10, Screen.width/18);
		
		copyright = GameObject.Find("copyright").guiTexture;
		copyright.pixelInset = new Rect(0,0,Screen.width/4, Screen.width/60);
		
		resetbutton = GameObject.Find("reset").guiTexture;
		resetbutton.pixelInset = new Rect(0,0,Screen.width/10, Screen.width/18);
		
		ShareonFB = GameObject.Find("FB").guiTexture;
		ShareonFB.pixelInset = new Rect(0,0,Screen.width/16, Screen.width/16);
		
		homebtn = GameObject.Find("home").guiTexture;
		homebtn.pixelInset = new Rect(0,0,Screen.width/10, Screen.width/18);
		
		twit = GameObject.Find("twitter").guiTexture;
		twit.pixelInset = new Rect(0,0,Screen.width/20, Screen.width/20);
		
		// Delays are in seconds after Start: the background at 0 and the title at 0.5, then each
		// logo or text 0.2 to 0.4 s later, up to the web link at 1.8.
		iTween.FadeTo(settingsBg.gameObject, iTween.Hash("alpha", 1,"time",1,"delay",0,"easetype","easeInExpo"));
		
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", .5f,"easetype","easeOutExpo"));
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1, "delay", .5f, "easetype", "easeOutExpo"));
		
		iTween.FadeTo(stuntmania.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", .8f,"easetype","easeInExpo"));
		
		iTween.FadeTo(production.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", 1,"easetype","easeInExpo"));
		
		iTween.FadeTo(bribeviaLog.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", 1.2f,"easetype","easeInExpo"));
			
		iTween.FadeTo(copyright.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay", 1.4f,"easetype","easeInExpo"));
		
		iTween.FadeTo(web.gameObject, iTween.Hash("alpha", 1, "time", .8f, "delay",1.8f,"easetype","easeInExpo"));
		
		// The buttons slide to their targets from 2 s on; mute and share both start at 2.7 s, and
		// twitter starts last at 3.1 s.
		iTween.MoveTo(resetbutton.gameObject, iTween.Hash("y", _resetButtonPos.y, "time", .8f, "delay", 2,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(mute.gameObject, iTween.Hash("y", _mutePos.y, "time", 1, "delay", 2.7f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(homebtn.gameObject, iTween.Hash("y", _homeBtnPos.y, "time", .8f, "delay", 2.4f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(mGamesBtn.gameObject, iTween.Hash("y", _mGamesPos.y, "time", .8f, "delay", 2.6f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(ShareonFB.gameObject, iTween.Hash("y", _fbPos.y, "time", .8f, "delay", 2.7f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(google.gameObject, iTween.Hash("y", _googlePos.y, "time", .8f, "delay", 2.9f,"easetype", "easeOutExpo"));
		
		iTween.MoveTo(twit.gameObject, iTween.Hash("y", _twitPos.y, "time", .8f, "delay", 3.1f,"easetype", "easeOutExpo"));
		// The handler is passed by name as a string, so this name must match the method below;
		// ShareonFB is already assigned by this point.
		EventManager.instance.addEventListener ("postDone", this.gameObject, "fbShareSuccess");
		
	}
	
	/// <summary>
	/// Replaces the share button's texture with shareSuccess; nothing in this class restores the
	/// old texture.
	/// </summary>
	private void fbShareSuccess(){
		ShareonFB.guiTexture.texture = shareSuccess;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// GetMouseButtonDown fires only on the press frame, so holding the button acts once.
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		
	}
	void  MovementControl (Vector2 position) 
	{
		if (resetbutton.GetScreenRect().Contains(position))
		{
		}
		// The tests are separate ifs, so overlapping rectangles would each act on one press; the
		// home button tints itself with selectedOverColor before the menu loads.
		if (homebtn.GetScreenRect().Contains(position))
		{
			homebtn.guiTexture.color = selectedOverColor;
			Application.LoadLevel ("Menu");
		}
		// The share and more-games calls are skipped when no ad manager instance exists.
		if (ShareonFB.GetScreenRect().Contains(position))
		{
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.Share();
			}
		}
		if (mGamesBtn.GetScreenRect().Contains(position))
		{
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.ShowMoreGames();
			}
		}
		
	}
	
		
}//class
