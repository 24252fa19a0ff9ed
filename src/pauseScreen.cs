/*
 * Handles clicks on a pause overlay: Start caches the current level name and four GUITexture
 * buttons found by object name, and each left-click is tested against all of them. Reset clears
 * camera, checkpoint and animation statics and reloads the current level; close hides the overlay;
 * more-games calls the ads manager when one exists; home goes through LoadingScene with MenuNew as
 * the target. Reset, close and home set Time.timeScale back to 1.
 */
using UnityEngine;

public class pauseScreen : MonoBehaviour
{
	private GUITexture menuBg;

	private GUITexture audioBtn;

	private GUITexture resetBtn;

	private GUITexture homeBtn;

	private GUITexture mGamesBtn;

	private GUITexture closeBtn;

	private GUITexture achivements;

	private GUITexture google;

	private GUITexture noAds;

	public string levelName;

	public Color selectedOverColor;

	private void Start()
	{
		this.levelName = Application.loadedLevelName;
		// GameObject.Find only returns active objects, so these buttons must be active when Start
		// runs.
		this.resetBtn = GameObject.Find("reset").guiTexture;
		this.homeBtn = GameObject.Find("home").guiTexture;
		this.mGamesBtn = GameObject.Find("Tgame").guiTexture;
		this.closeBtn = GameObject.Find("closebutton").guiTexture;
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.MovementControl(Input.mousePosition);
			MonoBehaviour.print("clicked some where on pauseScreen" + Input.mousePosition);
		}
	}

	private void MovementControl(Vector2 position)
	{
		Debug.Log("screenrect=" + position);
		if (this.resetBtn.HitTest(position))
		{
			camer.gamePause = false;
			CameraAnimScript.playCameraAnim = false;
			CameraAnimScript.cameraAnimCompleted = false;
			camer.savePoint1 = false;
			camer.savePoint2 = false;
			base.StopAllCoroutines();
			camTrigger.iscirclepoint = false;
			camer.circlepoint = false;
			Application.LoadLevel(this.levelName);
			Time.timeScale = 1f;
		}
		// Checks are independent ifs, so a click inside overlapping rects runs every matching
		// branch.
		if (this.closeBtn.GetScreenRect().Contains(position))
		{
			base.gameObject.SetActive(false);
			camer.gamePause = false;
			Time.timeScale = 1f;
		}
		if (this.mGamesBtn.GetScreenRect().Contains(position))
		{
			Debug.Log("more game");
			if (MTSAdsManager.Instance)
			{
				MTSAdsManager.Instance.ShowMoreGames();
			}
		}
		if (this.homeBtn.GetScreenRect().Contains(position))
		{
			Debug.Log("home pressed");
			camer.gamePause = false;
			Time.timeScale = 1f;
			// The target scene name is stored before LoadingScene is loaded.
			Loading.levelName = "MenuNew";
			CameraAnimScript.playCameraAnim = false;
			CameraAnimScript.cameraAnimCompleted = false;
			Application.LoadLevel("LoadingScene");
		}
	}
}
