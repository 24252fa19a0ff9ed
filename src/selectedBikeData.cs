/*
 * Runs a bike-selection screen: a left-click raycasts from the main camera, and a hit on a bike
 * object stores its Playerbike name in the static selectedbike and leaves the scene. Start
 * registers the instance in mee, caches the share button and calls checkBikesLockStatus, which
 * hides every play button, then unhides the play button and hides the lock for each bike whose
 * PlayerPrefs flag is "true". goToOtherLevel returns to LevelComplete.nextLevel once after a
 * level-complete, otherwise opens level selection. unlockShareBike repeats the bike2 unlock from
 * static code.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour
{
	public static string selectedbike;

	private RaycastHit hit = default(RaycastHit);

	private Ray ray = default(Ray);

	private static GameObject fbShareButton;

	private GameObject fiveUnlock;

	private GameObject sevenUnlock;

	private GameObject eightUnlock;

	private GameObject nineUnlock;

	private GameObject tenUnlock;

	private GameObject elevenUnlock;

	private int bikesUnlocked;

	public static bool cameFromLevelCompeter;

	public static selectedBikeData mee;

	private GameObject lockTex2;

	private GameObject lockTex3;

	private GameObject lockTex4;

	private GameObject lockTex5;

	private GameObject lockTex6;

	private GameObject lockTex7;

	private GameObject lockTex8;

	private static GameObject playBtn2;

	private GameObject playBtn3;

	private GameObject playBtn4;

	private GameObject playBtn5;

	private GameObject playBtn6;

	private GameObject playBtn7;

	private GameObject playBtn8;

	private void Start()
	{
		selectedBikeData.mee = this;
		selectedBikeData.fbShareButton = GameObject.Find("FbSharetoUnlock");
		this.checkBikesLockStatus();
		camer.savePoint1 = false;
		camer.savePoint2 = false;
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Each name check is separate, but a hit has one name, so at most one bike is chosen
			// per click.
			if (Physics.Raycast(this.ray, out this.hit, 100f))
			{
				// Bike1 has no lock and is always selectable.
				if (this.hit.transform.name == "bike1")
				{
					selectedBikeData.selectedbike = "Playerbike1";
					MonoBehaviour.print(selectedBikeData.selectedbike + "got selected");
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike2")
				{
					// Bike2 is selectable when lockTex2 is null or inactive; bikes 3 to 8 need
					// their lock object to exist and be inactive.
					if (this.lockTex2 == null || (this.lockTex2 && !this.lockTex2.activeInHierarchy))
					{
						selectedBikeData.selectedbike = "Playerbike2";
						this.goToOtherLevel();
					}
				}
				if (this.hit.transform.name == "bike3" && !this.lockTex3.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike3";
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike4" && !this.lockTex4.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike4";
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike5" && !this.lockTex5.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike5";
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike6" && !this.lockTex6.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike6";
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike7" && !this.lockTex7.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike7";
					this.goToOtherLevel();
				}
				if (this.hit.transform.name == "bike8" && !this.lockTex8.activeInHierarchy)
				{
					selectedBikeData.selectedbike = "Playerbike8";
					this.goToOtherLevel();
				}
				MonoBehaviour.print(this.hit.transform.name + "hit.transform.name");
			}
		}
	}

	private void goToOtherLevel()
	{
		// The flag is cleared so only the first selection after a level-complete goes to
		// nextLevel.
		if (selectedBikeData.cameFromLevelCompeter)
		{
			Application.LoadLevel(LevelComplete.nextLevel);
			selectedBikeData.cameFromLevelCompeter = false;
		}
		else
		{
			Application.LoadLevel("StuntLevelselection");
		}
	}

	public void checkBikesLockStatus()
	{
		this.fiveUnlock = GameObject.Find("5Unlock");
		this.sevenUnlock = GameObject.Find("7Unlock");
		this.eightUnlock = GameObject.Find("8Unlock");
		this.nineUnlock = GameObject.Find("9Unlock");
		this.tenUnlock = GameObject.Find("10Unlock");
		this.elevenUnlock = GameObject.Find("11Unlock");
		this.lockTex2 = GameObject.Find("lock2");
		selectedBikeData.playBtn2 = GameObject.Find("play2");
		this.playBtn3 = GameObject.Find("play3");
		this.playBtn4 = GameObject.Find("play4");
		this.playBtn5 = GameObject.Find("play5");
		this.playBtn6 = GameObject.Find("play6");
		this.playBtn7 = GameObject.Find("play7");
		this.playBtn8 = GameObject.Find("play8");
		// All play buttons start hidden, and each unlocked bike re-shows its own; these objects
		// must be active so Find can return them.
		selectedBikeData.playBtn2.SetActive(false);
		this.playBtn3.SetActive(false);
		this.playBtn4.SetActive(false);
		this.playBtn5.SetActive(false);
		this.playBtn6.SetActive(false);
		this.playBtn7.SetActive(false);
		this.playBtn8.SetActive(false);
		// Bike2 also needs the share button found, and its unlock hides that button rather than a
		// numbered prompt.
		if (PlayerPrefs.GetString(GameEnums.Bike2UnLocked) == "true" && this.lockTex2 && selectedBikeData.fbShareButton)
		{
			this.lockTex2.SetActive(false);
			selectedBikeData.playBtn2.SetActive(true);
			selectedBikeData.fbShareButton.SetActive(false);
		}
		this.lockTex3 = GameObject.Find("lock3");
		// Each lock is looked up just before its check. Prompts pair as bike3 with 5Unlock, bike4
		// with 7Unlock, bike5 with 8Unlock, bike6 with 9Unlock, bike7 with 10Unlock and bike8 with
		// 11Unlock. On a repeat call, a lock hidden earlier is not found and its field becomes
		// null.
		if (PlayerPrefs.GetString(GameEnums.Bike3UnLocked) == "true" && this.lockTex3)
		{
			this.lockTex3.SetActive(false);
			this.playBtn3.SetActive(true);
			this.fiveUnlock.SetActive(false);
		}
		this.lockTex4 = GameObject.Find("lock4");
		if (PlayerPrefs.GetString(GameEnums.Bike4UnLocked) == "true" && this.lockTex4)
		{
			this.lockTex4.SetActive(false);
			this.playBtn4.SetActive(true);
			this.sevenUnlock.SetActive(false);
		}
		this.lockTex5 = GameObject.Find("lock5");
		if (PlayerPrefs.GetString(GameEnums.Bike5UnLocked) == "true" && this.lockTex5)
		{
			this.lockTex5.SetActive(false);
			this.playBtn5.SetActive(true);
			this.eightUnlock.SetActive(false);
		}
		this.lockTex6 = GameObject.Find("lock6");
		if (PlayerPrefs.GetString(GameEnums.Bike6UnLocked) == "true" && this.lockTex6)
		{
			this.lockTex6.SetActive(false);
			this.playBtn6.SetActive(true);
			this.nineUnlock.SetActive(false);
		}
		this.lockTex7 = GameObject.Find("lock7");
		if (PlayerPrefs.GetString(GameEnums.Bike7UnLocked) == "true" && this.lockTex7)
		{
			this.lockTex7.SetActive(false);
			this.playBtn7.SetActive(true);
			this.tenUnlock.SetActive(false);
		}
		this.lockTex8 = GameObject.Find("lock8");
		if (PlayerPrefs.GetString(GameEnums.Bike8UnLocked) == "true" && this.lockTex8)
		{
			this.lockTex8.SetActive(false);
			this.playBtn8.SetActive(true);
			this.elevenUnlock.SetActive(false);
		}
	}

	public static void unlockShareBike()
	{
		// lock2 must still be active to be found, and playBtn2 and fbShareButton must have been
		// set by an earlier Start.
		GameObject.Find("lock2").SetActive(false);
		selectedBikeData.playBtn2.SetActive(true);
		selectedBikeData.fbShareButton.SetActive(false);
	}
}
