using UnityEngine;

/// <summary>
/// Same toggle as mute, but the screen-rect click only counts while MenuPage.settingsactive is
/// true.
/// </summary>
public class muteop : MonoBehaviour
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
		if(audioBtns.GetScreenRect().Contains(Input.mousePosition)&&(MenuPage.settingsactive))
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
		// The screen-rect path is gated by the settings panel. The OnMouseDown path is not gated;
		// it skips the presses that this path takes.
		if (audioBtns.GetScreenRect().Contains(position)&&(MenuPage.settingsactive))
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
