/*
 * Sizes the promo GUITexture at start to half the screen width wide and a quarter of the width
 * tall.
 */
using UnityEngine;

public class promoAllignment : MonoBehaviour {
	GUITexture promoAd;


	void Start () {

	    promoAd = GameObject.Find("promo").guiTexture;
		promoAd.pixelInset = new Rect(0,0,Screen.width/2,Screen.width/4);
		
	}

	void Update () {
	
	}
}
