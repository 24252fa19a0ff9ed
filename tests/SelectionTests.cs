/*
 * Drives the bike selection, level selection, loading, settings and store scenes through player
 * commands. The tests check which lock, play and offer objects each scene shows for the saved
 * flags and counts, and where clicks lead. Most tests set saved values first, then load a scene
 * and wait briefly before finding its objects.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : PlayerTest {

	[Fact]
	public void BikeSelectionFollowsUnlocksAndOpensLevelSelection () {
		// Bike3, set to true, loses its lock and gains a play button, while Bike4, set to yes,
		// keeps its lock, so yes does not unlock a bike.
		Do("set Bike3UnLocked true", "set Bike4UnLocked yes", "scene MenuNew", "wait 0.1");
		Assert.Null(GameObject.Find("lock3"));
		Assert.NotNull(GameObject.Find("play3"));
		Assert.Null(GameObject.Find("5Unlock"));
		Assert.NotNull(GameObject.Find("lock4"));
		Assert.Null(GameObject.Find("play4"));
		Click("bike3");
		Loaded("StuntLevelselection");
		Assert.Equal("Playerbike3", selectedBikeData.selectedbike);
	}

	[Fact]
	public void SharingFreesBike2 () {
		Do("scene bikeselection", "wait 0.1");
		Assert.NotNull(GameObject.Find("lock2"));
		// Calling the share unlock directly changes the open scene without reloading it.
		selectedBikeData.unlockShareBike();
		Assert.Null(GameObject.Find("lock2"));
		Assert.NotNull(GameObject.Find("play2"));
		Assert.Null(GameObject.Find("FbSharetoUnlock"));
		Click("bike2");
		Assert.Equal("Playerbike2", selectedBikeData.selectedbike);
	}

	[Fact]
	public void LevelLocksFollowTheSavedCount () {
		foreach (int count in new[] { 0, 5, 15 }) {
			Do("set TotalUnlockedLevs " + count, "scene LEVELS", "wait 0.1");
			for (int level = 2; level <= 15; level++) {
				// A level shows a lock only when it is above the saved count: with 5, lock6 to
				// lock15 exist and lock2 to lock5 do not; with 0 every lock exists; with 15 none
				// does.
				Assert.Equal(level > count, GameObject.Find("lock" + level) != null);
			}
		}
	}

	[Fact]
	public void LockedBikesAndLevelsIgnoreClicks () {
		Do("scene MenuNew", "wait 0.1");
		Click("bike4");
		Loaded("MenuNew");
		Assert.Null(selectedBikeData.selectedbike);
		Do("set TotalUnlockedLevs 3", "scene LEVELS", "wait 0.1");
		Click("level4");
		Loaded("LEVELS");
		Assert.Equal("", Loading.levelName);
	}

	[Fact]
	public void UnlockedLevelOpensThroughLoading () {
		Do("set TotalUnlockedLevs 3", "scene StuntLevelselection", "wait 0.1");
		// Pressing level3 opens the loading scene with MR3DLevel-3 queued, and the level itself
		// loads only after the release.
		Do("press " + Point("level3"));
		Loaded("LoadingScene");
		Assert.Equal("MR3DLevel-3", Loading.levelName);
		Do("release");
		Loaded("MR3DLevel-3");
	}

	[Fact]
	public void LevelStripPagesAndGoesBack () {
		Do("scene LEVELS", "wait 0.1", "click 860 100", "wait 0.5");
		Transform strip = GameObject.Find("levels").transform;
		// The click at 860 100 slides the strip 325 to the left, and the click at 760 100 brings
		// it back to 0; each 0.5 wait gives the strip time to move.
		Assert.Equal(-325, strip.position.x);
		Do("click 760 100", "wait 0.5");
		Assert.Equal(0, strip.position.x);
		Click("MGames");
		Assert.Contains("more games asked for", output.ToString());
		Click("back");
		Loaded("bikeselection");
	}

	[Fact]
	public void LoadingFlashesAndCyclesItsDotsUntilTheSceneIsThere () {
		Do("scene LoadingScene", "wait 0.6");
		TextMesh dots = GameObject.Find("loadingTxt").GetComponent<TextMesh>();
		Assert.Null(GameObject.Find("LoadingText"));
		Do("wait 0.5");
		Assert.NotNull(GameObject.Find("LoadingText"));
		// At 1.1 seconds the text shows two dots, then gains one dot each half second and wraps
		// from three dots back to one.
		Assert.Equal("Loading..", dots.text);
		Do("wait 0.5");
		Assert.Equal("Loading...", dots.text);
		Do("wait 0.5");
		Assert.Equal("Loading.", dots.text);
		Loading.levelName = "Store";
		Do("wait 0.1");
		Loaded("Store");
	}

	[Fact]
	public void SettingsLayoutShareMuteGateAndHome () {
		Do("scene Settings", "wait 0.1");
		Assert.Equal(new Rect(0, 0, 960, 600), GameObject.Find("settingsBG").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 96, 53), GameObject.Find("home").guiTexture.pixelInset);
		Click("FB");
		Assert.Equal("shareSuccess", GameObject.Find("FB").guiTexture.texture.name);
		Click("Mgames");
		Assert.Contains("more games asked for", output.ToString());
		Click("mute");
		Assert.Equal(0, AudioListener.volume);
		// With the page's MenuPage disabled, the second mute click no longer changes the volume.
		GameObject.Find("settingsBG").GetComponent<MenuPage>().enabled = false;
		Click("mute");
		Assert.Equal(0, AudioListener.volume);
		Click("home");
		Loaded("Menu");
	}

	[Fact]
	public void StoreHidesOwnedOffersAndTakesAClickOnAShownOne () {
		for (int bike = 2; bike <= 8; bike++) {
			Do("set Bike" + bike + "UnLocked true");
		}
		Do("scene Store", "wait 0.1");
		Assert.Null(GameObject.Find("Storerebuy2"));
		Assert.NotNull(GameObject.Find("Storerebuy3"));
		Click("Storerebuy3");
		store shop = GameObject.Find("store").GetComponent<store>();
		// onTimeclick is private, so the test reads it by reflection to see the click.
		Assert.True((bool)typeof(store).GetField("onTimeclick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(shop));
		// Raising the unlocked level count to 15 hides offer 3 and shows offer 1.
		Do("set TotalUnlockedLevs 15", "scene Store", "wait 0.1");
		Assert.Null(GameObject.Find("Storerebuy3"));
		Assert.NotNull(GameObject.Find("Storerebuy1"));
	}
}
