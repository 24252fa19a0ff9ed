/*
 * Waits until the scene named in the static levelName is fully streamed, then loads it; callers
 * set levelName before loading this scene. Meanwhile the flashing label toggles on and off every
 * interval seconds, with the first toggle after the same delay.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	
	public static string levelName = string.Empty;
	GUITexture loadTexture;
	GUITexture loadingText;
	public GameObject flashing_Label;
	public float interval;
	
	// Use this for initialization
	void Start () {
	loadTexture = GameObject.Find("Loading").guiTexture;
		loadTexture.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		loadingText = GameObject.Find("LoadingText").guiTexture;
		loadingText.pixelInset = new Rect(0,Screen.height/50,Screen.width/(3.5f),Screen.height/10);
		InvokeRepeating("FlashLoadingLabel",interval,interval);
	}
	void Update()
	{
		// Goto game when loaded
		if(Application.GetStreamProgressForLevel(Loading.levelName) == 1)
		{
			Application.LoadLevel(Loading.levelName);
		}
		
	
	}
	void FlashLoadingLabel()
	{
		
			//Text flashes while loading begins
		if(flashing_Label.activeSelf==true)
		{
			flashing_Label.SetActive(false);
		}
		else
		{
			flashing_Label.SetActive(true);	
		}
	
	}
}
