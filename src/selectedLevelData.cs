/*
 * Drives the level-select screen. Start reads the unlocked-level count from PlayerPrefs and shows
 * or hides a lock object for each of levels 2 to 15. On each left click, Update casts a ray from
 * the main camera up to 100 units. If the hit object is named levelN and its lock is inactive, the
 * matching scene name is stored in Loading.levelName and the loading scene is loaded. Level 1 has
 * no lock.
 */
using UnityEngine;
using com.bribevia;

public class selectedLevelData : MonoBehaviour {

	public static string selectedlevel;
	/// <summary>
	/// Kept between clicks; both are overwritten on each press before they are read.
	/// </summary>
	RaycastHit hit = new RaycastHit();
	Ray ray=new Ray ();
	/// <summary>
	/// Filled by checkLevelStatus in Start, so Update reads them only after that; a null lock makes
	/// Update skip that level.
	/// </summary>
	GameObject lockTex2,lockTex3, lockTex4, lockTex5, lockTex6, lockTex7,lockTex8,lockTex9,lockTex10,lockTex11, lockTex12, lockTex13,
				lockTex14,lockTex15;
	

	void Start () {
		checkLevelStatus ();
	}

	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			// Camera.main is the camera tagged MainCamera; the ray runs from the pressed screen
			// point into the scene.
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast(ray,out hit,100f)){
				
				// Level 1 is always selectable, with no lock check.
				if(hit.transform.name == "level1"){
					
					// The target scene name goes into a static before the switch, because a static
					// outlives the scene change and this component does not.
					Loading.levelName = "MR3DLevel-1";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				// The unbraced null test governs only the next if; the level opens only when its
				// lock is inactive, which means checkLevelStatus hid it.
				if(null != lockTex2)
				if(hit.transform.name == "level2" &&  lockTex2.activeInHierarchy==false){
					
					Loading.levelName = "MR3DLevel-2";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex3)
				if(hit.transform.name == "level3" &&  lockTex3.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-3";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex4)
				if(hit.transform.name == "level4" &&  lockTex4.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-4";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex5)
				if(hit.transform.name == "level5" &&  lockTex5.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-5";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex6)
				if(hit.transform.name == "level6" &&  lockTex6.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-6";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex7)
				if(hit.transform.name == "level7" &&  lockTex7.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-7";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex8)
				if(hit.transform.name == "level8" &&  lockTex8.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-8";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex9)
				if(hit.transform.name == "level9" &&  lockTex9.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-9";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex10)
				if(hit.transform.name == "level10" &&  lockTex10.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-10";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex11)
				if(hit.transform.name == "level11" &&  lockTex11.activeInHierarchy==false  ){
					
					Loading.levelName = "MR3DLevel-11";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex12)
				if(hit.transform.name == "level12" &&  lockTex12.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-12";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex13)
				if(hit.transform.name == "level13" &&  lockTex13.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-13";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				if(null != lockTex14)
				if(hit.transform.name == "level14" &&  lockTex14.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-14";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
				
				// Each of levels 2 to 15 repeats this pattern; adding a level needs a levelN
				// collider, a lockN object, a field, and a branch here and in checkLevelStatus.
				if(null != lockTex15)
				if(hit.transform.name == "level15" &&  lockTex15.activeInHierarchy==false ){
					
					Loading.levelName = "MR3DLevel-15";
					UnityEngine.Application.LoadLevel("LoadingScene");
				}
			}
		}		
	}
	
	
	
	
	
	void checkLevelStatus(){
		// The count acts as the highest unlocked level: level N is open once the count is at least
		// N.
		int totUnlockedLev = PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs);
		
		lockTex2 = GameObject.Find("lock2");
		// With a stored count of 5, locks 2 to 5 are hidden and 6 to 15 are shown; if the key was
		// never saved, GetInt returns 0 and every lock is shown.
		if(totUnlockedLev >= 2){lockTex2.SetActive(false);}else{lockTex2.SetActive(true);}
		
		lockTex3 = GameObject.Find("lock3");
		if(totUnlockedLev >= 3){lockTex3.SetActive(false);}else{lockTex3.SetActive(true);}
		
		lockTex4 = GameObject.Find("lock4");
		if(totUnlockedLev >= 4){lockTex4.SetActive(false);}else{lockTex4.SetActive(true);}
		
		lockTex5 = GameObject.Find("lock5");
		if(totUnlockedLev >= 5){lockTex5.SetActive(false);}else{lockTex5.SetActive(true);}
		
		lockTex6 = GameObject.Find("lock6");
		if(totUnlockedLev >= 6){ lockTex6.SetActive(false); } else{lockTex6.SetActive(true);}
		
		lockTex7 = GameObject.Find("lock7");
		if(totUnlockedLev >= 7){ lockTex7.SetActive(false); } else{lockTex7.SetActive(true);}
		
		lockTex8 = GameObject.Find("lock8");
		if(totUnlockedLev >= 8){ lockTex8.SetActive(false); } else{lockTex8.SetActive(true);}
		
		lockTex9 = GameObject.Find("lock9");
		if(totUnlockedLev >= 9){ lockTex9.SetActive(false); } else{lockTex9.SetActive(true);}
		
		lockTex10 = GameObject.Find("lock10");
		if(totUnlockedLev >= 10){ lockTex10.SetActive(false); } else{lockTex10.SetActive(true);}
		
		lockTex11 = GameObject.Find("lock11");
		if(totUnlockedLev >= 11){ lockTex11.SetActive(false); } else{lockTex11.SetActive(true);}
		
		lockTex12 = GameObject.Find("lock12");
		if(totUnlockedLev >= 12){ lockTex12.SetActive(false); } else{lockTex12.SetActive(true);}
		
		lockTex13 = GameObject.Find("lock13");
		if(totUnlockedLev >= 13){ lockTex13.SetActive(false); } else{lockTex13.SetActive(true);}
		
		lockTex14 = GameObject.Find("lock14");
		if(totUnlockedLev >= 14){ lockTex14.SetActive(false); } else{lockTex14.SetActive(true);}
		
		lockTex15 = GameObject.Find("lock15");
		if(totUnlockedLev >= 15){ lockTex15.SetActive(false); } else{lockTex15.SetActive(true);}
		
	}//End
}//class
