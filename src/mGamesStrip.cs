/*
 * Downloads the image at the gameImg URL and puts it on this object's GUITexture; Start also looks
 * up imageComp before starting the coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine ;

public class mGamesStrip : MonoBehaviour {

	public string gameImg;
	public string gameName;
	public string gameDes;
	public string gameLinkTo;
	public GameObject imgcompp;
	
	void Start()
	{
		imgcompp = GameObject.Find ("imageComp");
		StartCoroutine ("LoadImage");
	}

	/// <summary>
	/// Waits for the download, loads the image into the placeholder 100×100 texture, which takes
	/// the image's size, and then frees the request.
	/// </summary>
	IEnumerator LoadImage(){
		Texture2D tt = new Texture2D(100,100);
		WWW www2 = new WWW(gameImg);
		yield return www2;
		www2.LoadImageIntoTexture(tt);
		www2.Dispose();
		
		guiTexture.texture = tt;
	}
}
