// Stand-in for the maker's ad and share service, which is not rebuilt: it prints what was asked, shows
// no exit dialog, and reports a share as posted. Also holds com.bribevia, the maker's SDK namespace,
// which two scripts import and use nothing from.
using UnityEngine;

namespace com.bribevia {
}

public class MTSAdsManager : MonoBehaviour {
	public static MTSAdsManager Instance;

	public bool IsExitShowing { get { return false; } }

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void ShowPopupAd (GameState state) {
		print("ads: popup ad asked for at " + state);
	}

	public void ShowAd (GameState state) {
		print("ads: ad asked for at " + state);
	}

	public void ShowMoreGames () {
		print("ads: more games asked for");
	}

	public void Share () {
		print("ads: share asked for, posted");
		EventManager.instance.dispatchEvent("postDone");
	}
}
