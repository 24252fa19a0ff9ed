using UnityEngine;

/// <summary>
/// Sound toggle. mute1 is static, so the muted state outlasts scene loads and is shared by every
/// instance.
/// </summary>
public class mute : MonoBehaviour
{
		
	// Set up the Buttons for sound controls
	
	GUITexture audioBtns;
	public static MonoBehaviour mee;
	public Texture2D muteTex;
	public Texture2D unMuteTex;
	public static bool mute1;

	// Use this for initialization
	void Start ()
	{
		mee = this;
		audioBtns=GameObject.Find("mute").guiTexture;
	}
	
	void OnMouseDown ()
	{
		Debug.Log("in Mouse Down");
		// A press inside the button's rect is toggled by MovementControl through Update.
		if(audioBtns.GetScreenRect().Contains(Input.mousePosition))
		{
			return;
		}
		if(!mute1)
		{
			mute1 = true;
			AudioListener.volume = 0f;
		}
		else
		{
			mute1 = false;
			AudioListener.volume = 1f;
		}
	}

	void MovementControl (Vector2 position) 
	{
		if (audioBtns.GetScreenRect().Contains(position))
		{
			if(!mute1)
			{
				mute1 = true;
				AudioListener.volume = 0f;
			}
			else
			{
				mute1 = false;
				AudioListener.volume = 1f;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		}
		
		// The texture is set every frame from mute1, so it follows changes made elsewhere.
		if(mute1)
		{
			transform.guiTexture.texture=muteTex;
		}
		else
		{
			transform.guiTexture.texture=unMuteTex;
		}
		
	}
}
