/*
 * Drives the freshly started player through the menu: the start click, the mute toggle, music kept
 * across scene loads, the fetched more-games image, the promo banner's size and the loading of
 * save data.
 */
using UnityEngine;
using Xunit;

public class MenuTests : PlayerTest {

	[Fact]
	public void StartButtonOpensLevelSelection () {
		Do("click 300 400");
		Loaded("LEVELS");
	}

	[Fact]
	public void MuteButtonTogglesVolumeAndIcon () {
		Click("mute");
		// The first click mutes to 0 and the second restores 1, and each click swaps in the
		// matching icon.
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("muteTex", GameObject.Find("mute").guiTexture.texture.name);
		Click("mute");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("unMuteTex", GameObject.Find("mute").guiTexture.texture.name);
	}

	[Fact]
	public void MusicLoopsAcrossSceneLoads () {
		Do("scene Store", "scene Menu", "scene LEVELS");
		Loaded("LEVELS");
		// Exactly one sounds object must remain after three scene loads, so the music holder is
		// not duplicated.
		Assert.Single(Host.objects, g => g.name == "sounds");
		Assert.True(sounds.SoundSource.isPlaying);
		Assert.True(sounds.SoundSource.loop);
		Assert.Equal("music", sounds.SoundSource.clip.name);
	}

	[Fact]
	public void MoreGamesStripTakesTheFetchedImage () {
		Do("wait 0.1");
		Texture image = GameObject.Find("imageComp").guiTexture.texture;
		Assert.Equal(200, image.width);
		Assert.Equal(80, image.height);
	}

	[Fact]
	public void PromoBannerIsHalfTheScreenWide () {
		Assert.Equal(new Rect(0, 0, 480, 240), GameObject.Find("promo").guiTexture.pixelInset);
	}

	[Fact]
	public void SavedataReadsMyxml () {
		Assert.True(GameObject.Find("savedata").GetComponent<savedata>().started);
		Assert.Empty(Host.errors);
	}
}
