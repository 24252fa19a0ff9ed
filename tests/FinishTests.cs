/*
 * Checks the level-complete screen's score, star image, saved unlocks and exit buttons. Finish
 * gets there by playing a level and moving the bike to x 200, while Complete sets
 * destinationCheck's level and time itself and loads the screen at once, so several completions
 * fit in one test.
 */
using UnityEngine;
using Xunit;

public class FinishTests : PlayerTest {

	static void Finish (string level, int seconds) {
		// The first wait is the time on the clock when the bike reaches x 200, and so the time
		// that is scored.
		Do("scene " + level, "wait " + seconds, "move Playerbike1(Clone) 200 -100.05 0", "wait 2.5");
		Loaded("LevelComplete");
	}

	// The level-complete screen as the finish line hands it a level and a time.
	static void Complete (string level, int seconds) {
		destinationCheck.levelName = level;
		destinationCheck.totalSeconds = -seconds;
		Do("scene LevelComplete", "wait 1.5");
	}

	[Fact]
	public void FinishRatesScoresUnlocksAndLeadsToTheNextLevel () {
		// 40 seconds falls in the 31 to 49 band, so four stars and 400 points.
		Finish("MR3DLevel-2", 40);
		Assert.Equal(400, LevelComplete.levelscore);
		Assert.Contains(Host.gui, drawn => drawn.StartsWith("texture starTex4 "));
		Assert.Equal(400, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Bike2UnLocked));
		Do("wait 1");
		Assert.Equal(1, GameObject.Find("Tex_Star4").guiTexture.color.a);
		Assert.Equal(0.5f, GameObject.Find("Tex_Star5").guiTexture.color.a);
		Click("Lvlcompletefb");
		Assert.Contains("share asked for", output.ToString());
		Click("Lvlcompletemgbtn");
		Assert.Contains("more games asked for", output.ToString());
		Click("Lvlcompletenextbtn");
		Loaded("MenuNew");
		Click("bike1");
		Loaded("MR3DLevel-3");
	}

	[Fact]
	public void RetryAndMenuLeaveTheLevelCompleteScreen () {
		Finish("MR3DLevel-2", 1);
		Click("Lvlcompletetrybtn");
		Loaded("MR3DLevel-2");
		Finish("MR3DLevel-2", 1);
		// Holding the menu button shows LoadingScene, and only the release reaches MenuNew.
		Do("press " + Point("Lvlcompletemenubtn"));
		Loaded("LoadingScene");
		Do("release");
		Loaded("MenuNew");
		Click("bike1");
		Loaded("StuntLevelselection");
	}

	[Fact]
	public void StarsAndPointsFollowTheTimeBands () {
		// Each pair straddles a band edge: up to 30 seconds gives five stars, up to 49 four, up to
		// 80 three, up to 120 two, and anything longer one.
		int[] seconds = { 30, 31, 49, 50, 80, 81, 120, 121 };
		int[] stars = { 5, 4, 4, 3, 3, 2, 2, 1 };
		for (int i = 0; i < seconds.Length; i++) {
			Complete("MR3DLevel-2", seconds[i]);
			Assert.Equal(stars[i] * 100, LevelComplete.levelscore);
			Assert.Contains(Host.gui, drawn => drawn.StartsWith("texture starTex" + stars[i] + " "));
		}
	}

	[Fact]
	public void UnlocksOnlyGrowAndBikesUnlockAtTheirCounts () {
		Complete("MR3DLevel-5", 40);
		Assert.Equal(6, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Bike3UnLocked));
		Complete("MR3DLevel-6", 40);
		Assert.Equal("", PlayerPrefs.GetString(GameEnums.Bike4UnLocked));
		Complete("MR3DLevel-7", 40);
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.Bike4UnLocked));
		Complete("MR3DLevel-2", 40);
		Assert.Equal(8, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs));
	}

	[Fact]
	public void TwoCompletionsInOneRunAddTheirScoresAndNameTheRightNextLevel () {
		// 60 seconds falls in the 50 to 80 band, so its 300 joins the first 400 for a saved total
		// of 700.
		Complete("MR3DLevel-2", 40);
		Complete("MR3DLevel-3", 60);
		Assert.Equal(700, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal("MR3DLevel-4", LevelComplete.nextLevel);
	}
}
