/*
 * Drives the main menu, level 0, by calling handlers on the Menu object and checking saved
 * settings, shown buttons, sound, ads and scene changes. SoundCheck and MusicCheck hold 0 for on
 * and 1 for off. A first start saves both as 0 and shows the on buttons, while saved 1s show the
 * off buttons and silence the camera's music. The same scene also runs a moving car scenery, an
 * older rect-based menu and the ad start-up.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstStartSavesDefaultsAndShowsOnButtonsAndBanner()
	{
		Load(0);
		Assert.True(PlayerPrefs.HasKey("SoundCheck") && PlayerPrefs.HasKey("MusicCheck"));
		Assert.Equal(0, Pref("SoundCheck") + Pref("MusicCheck"));
		Assert.True(On("soundOn") && On("musicOnButton"));
		Assert.False(On("SoundOff") || On("musicOffButton"));
		Assert.True(AdsManager.SharedObject().bannerShown);
	}

	[Fact]
	public void SavedSettingsAreKeptAndShown()
	{
		PlayerPrefs.SetInt("SoundCheck", 1);
		PlayerPrefs.SetInt("MusicCheck", 1);
		Load(0);
		Assert.Equal(2, Pref("SoundCheck") + Pref("MusicCheck"));
		Assert.True(On("SoundOff") && On("musicOffButton"));
		Assert.False(On("soundOn") || On("musicOnButton"));
		Assert.False(Obj("cam").GetComponent<AudioSource>().enabled);
		Assert.Null(Obj("SoundInit").GetComponent<Animation>().playing);
	}

	[Fact]
	public void SoundToggleIsSavedOnTheNextFrame()
	{
		Load(0);
		// The buttons swap at once, but SoundCheck is written only by the next frame.
		Send("Menu", "BtnSound");
		Assert.True(On("SoundOff"));
		Assert.False(On("soundOn"));
		Engine.Frame();
		Assert.Equal(1, Pref("SoundCheck"));
		Assert.False(On("Audio"));
		Send("Menu", "BtnSoundOff");
		Engine.Frame();
		Assert.Equal(0, Pref("SoundCheck"));
		Assert.True(On("soundOn") && On("Audio"));
	}

	[Fact]
	public void MusicToggleSwitchesTheMenuCameraAndIsSaved()
	{
		Load(0);
		AudioSource music = Obj("cam").GetComponent<AudioSource>();
		Assert.True(music.enabled && music.isPlaying);
		// MusicOn is the handler that turns music off: it saves MusicCheck as 1 and disables the
		// camera's AudioSource.
		Send("Menu", "MusicOn");
		Engine.Frame();
		Assert.Equal(1, Pref("MusicCheck"));
		Assert.True(On("musicOffButton"));
		Assert.False(music.enabled);
		Send("Menu", "MusicOff");
		Engine.Frame();
		Assert.Equal(0, Pref("MusicCheck"));
		Assert.True(music.enabled && On("musicOnButton"));
	}

	[Fact]
	public void QuitDialogOpensClosesAndQuits()
	{
		Load(0);
		// Escape opens the quit dialog and mutes AudioListener; a second Escape closes it and
		// restores volume 1.
		Key();
		Assert.True(On("quitGameScreen") && On("yesButton") && On("noButton"));
		Assert.False(On("playButton") || On("quitButton") || On("shareButton"));
		Assert.Equal(0, AudioListener.volume);
		Key();
		Assert.False(On("quitGameScreen"));
		Assert.True(On("playButton") && On("quitButton") && On("moreButton"));
		Assert.Equal(1, AudioListener.volume);
		// BtnExit opens the same dialog, BtnNo closes it, and Engine.quit is set by BtnYes alone.
		Send("Menu", "BtnExit");
		Send("Menu", "BtnNo");
		Assert.True(On("quitButton"));
		Assert.False(Engine.quit);
		Send("Menu", "BtnYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ShareAndMoreGamesHandOnTheAddresses()
	{
		Load(0);
		Send("Menu", "BtnShare");
		Assert.Contains("store.example/apps/details?id=com.example.firestorm.car.race", SocialNetworks.shared);
		Send("Menu", "BtnMore");
		Assert.Contains("OpenURL https://store.example/apps/developer?id=Example+Studio", Engine.log);
	}

	[Fact]
	public void PlayShowsTheLoadingScreenAndOpensTheGarage()
	{
		Load(0);
		Send("Menu", "BtnPlay");
		Assert.True(On("loadingScreen") && On("loadingbarGameobject"));
		// BtnPlay only shows the loading screen; LoadALevel opens the garage, level 2, after a
		// frame.
		Send("Menu", "LoadALevel");
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.NotNull(Obj("Garage").GetComponent<Shop>());
	}

	[Fact]
	public void RecordsShowTheSavedHighScoreAndCoins()
	{
		PlayerPrefs.SetInt("HeighScore", 1234);
		PlayerPrefs.SetInt("TotalCoins", 56);
		Load(0);
		Assert.Equal("1234", Obj("HeighScore").GetComponent<TextMesh>().text);
		Assert.Equal("56", Obj("GemScore").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void OldMenuPlaysAndQuitsFromItsButtons()
	{
		Load(0);
		MainMenu old = Script<MainMenu>();
		// With integer division and a width of 800, the left edge is 800 - 128 - 53 = 619; the
		// click lands one pixel inside it.
		Assert.Equal(Screen.width - 128 - Screen.width / 15, old.play_rect.x);
		Engine.Click(old.play_rect.x + 1, old.play_rect.y + 1);
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Load(0);
		old = Script<MainMenu>();
		// This click lands just above the exit rect's bottom edge.
		Engine.Click(old.exit_rect.x + 1, old.exit_rect.y + old.exit_rect.height - 1);
		Engine.Frame();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SceneryMovesAndFollowsTheSettings()
	{
		Load(0);
		// After 10 seconds the car is at z 601 on the center line, the enemy is 35 ahead, and the
		// road pieces sit 352 apart at 352 and 704.
		Wait(10);
		Transform car = Obj("PlayerCar").transform, enemy = Obj("EnemyCar").transform;
		Assert.Equal(601, car.position.z, 3);
		Assert.Equal(0, car.position.x);
		Assert.Equal(car.position.z + 35, enemy.position.z, 3);
		Assert.Equal(704, Obj("Road0").transform.position.z);
		Assert.Equal(352, Obj("Road1").transform.position.z);
		Assert.NotEqual(0, Obj("cam").transform.position.x, 1);
		Assert.InRange(Vector3.Distance(Obj("cam").transform.position, car.position), 12, 14);
		Assert.Equal("soundInitAnimation", Obj("SoundInit").GetComponent<Animation>().playing);
		Send("SoundInit", "Soundss");
		Assert.True(Obj("SoundInit").GetComponent<AudioSource>().isPlaying);
		Send("quitButton", "PlayAnim");
		Assert.Equal("quitBt", Obj("quitButton").GetComponent<Animation>().playing);
		Assert.Equal(10, Obj("Title").GetComponent<GUIText>().fontSize);
	}

	[Fact]
	public void AdsStartWithTheMenuAndTheInterstitialShowsAfterFourSeconds()
	{
		// Load alone starts the ads with the configured IDs and a bottom banner, fetches one
		// interstitial and caches the video module.
		Load(0);
		AdsManager ads = AdsManager.SharedObject();
		Assert.Equal("YOUR_ADMOB_BANNER_ID", ads.admobBannerID);
		Assert.False(ads.showBannerAtTop);
		Assert.True(ads.initialized && ads.bannerShown);
		Assert.Equal("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.publisherId);
		Assert.Equal(1, Heyzap.HZInterstitialAd.fetched);
		Assert.Equal("video", AppTrackerAndroid.cached);
		// The interstitial shows between 3.9 and 4.1 seconds, and the loading bar appears within
		// the next second.
		Wait(3.9f);
		Assert.Equal(0, Heyzap.HZInterstitialAd.shown);
		Assert.False(On("loadingbarGameobject"));
		Wait(0.2f);
		Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
		Wait(1);
		Assert.True(On("loadingbarGameobject"));
	}
}
