using UnityEngine;

/// <summary>
/// Loading indicator that spins the object and animates the dots on the loading text.
/// </summary>
public class loadRotater : MonoBehaviour {
	public GameObject bg;
	public TextMesh loadingTxt;

	// Use this for initialization
	void Awake () {

		loadingTxt.text="Loading.";
		// The background fades in from transparent over 2 s, starting after 1 s.
		iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
		// Starting at 1 s, the text gains one dot every 0.5 s.
		InvokeRepeating("loadingprogress",1f,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.back* 3f);
	}
	void loadingprogress(){
		loadingTxt.text+="."; 
		
		// "Loading." has 8 characters, so the text cycles through 1, 2 and 3 dots and resets once
		// a fourth dot is added.
		if(loadingTxt.text.Length > 10){
			loadingTxt.text="Loading.";
		}
	}
}//Class
