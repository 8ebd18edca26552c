/*
 * Drives the race, level 1: driving, the countdown, the enemy cars, the helicopter, jet and road
 * missiles, damage to the life and shield bars, the paid shield, coins, sound, pause and cameras.
 * Each test seeds levels in PlayerPrefs, loads the scene, advances time with frames or Wait, and
 * reads positions, bar widths and static flags. Strike fakes a shot by dropping a copy of the
 * prefab on the player car, and a bar's x scale is the fraction left, 1 full and 0 empty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	static GameObject Car() { return GameObject.FindGameObjectWithTag("maincar"); }
	static float Bar(string name) { return Obj(name).transform.localScale.x; }
	static int Count(string name) { return Engine.objects.Count(o => o.name == name); }

	// Puts a copy of an enemy's prefab on the player car, as its shot would arrive.
	static GameObject Strike(GameObject prefab, float dz = 0)
	{
		// dz offsets the copy along z, ahead of the car when positive and behind it when negative.
		return (GameObject)Object.Instantiate(prefab, Car().transform.position + new Vector3(0, 0, dz), Quaternion.identity);
	}

	static void Levels(int carLife, int shieldLife)
	{
		PlayerPrefs.SetInt("Car1_CarLife", carLife);
		PlayerPrefs.SetInt("Car1_ShieldLife", shieldLife);
	}

	[Fact]
	public void TheChosenCarDrivesWithItsUpgrades()
	{
		PlayerPrefs.SetInt("ActiveCar2", 1);
		PlayerPrefs.SetInt("Car2_Speed", 2);
		PlayerPrefs.SetInt("Car2_Handling", 3);
		PlayerPrefs.SetInt("Car2_CarLife", 2);
		PlayerPrefs.SetInt("Car2_ShieldLife", 1);
		Load(1);
		Assert.True(On("car2"));
		Assert.False(On("car1") || On("car3"));
		translate drive = Script<translate>();
		Assert.Same(Car(), drive.gameObject);
		// Speed level 2 gives a speedLimit of 1.55, and handling level 3 gives a handlingLimit of
		// 1.25.
		Assert.Equal(1.55f, drive.speedLimit);
		Assert.Equal(1.25f, drive.handlingLimit);
		Assert.Equal(2, LifesScript.carLifeBarStatus);
		Assert.Equal(1, Script<LifesScript>().shieldBarStatus);
		Assert.Equal(1, Bar("carLifeBar"));
	}

	[Fact]
	public void DrivingRampsSpeedSteersByTiltAndKeepsToTheRoad()
	{
		Load(1);
		Transform car = Car().transform;
		Assert.Equal(0.525f, translate.speed, 3);
		Wait(0.6f);
		Assert.InRange(translate.speed, 1.3f, 1.33f);
		float z = car.position.z, x = car.position.x;
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Engine.Frame();
		Assert.Equal(z + translate.speed, car.position.z, 3);
		// A tilt of 0.5 adds 0.5 * speed / 2 to x, about 0.33 at speed 1.3, plus 5 * Engine.Step.
		Assert.Equal(x + 0.5f * translate.speed / 2 + 5 * Engine.Step, car.position.x, 3);
		Assert.Equal(0, car.position.y);
		Assert.InRange(Obj("Body").transform.localEulerAngles.z, 0.01f, 10);
		Assert.NotEqual(0, Obj("Wheel").transform.localEulerAngles.x);
		Assert.Equal(car.position.z - 12, Obj("camera1").transform.position.z, 3);
		Input.acceleration = Vector3.zero;
		// Set past the edge at x 7, the car is pulled back to 6.47 in one frame.
		car.position = new Vector3(7, 0, 400);
		Engine.Frame();
		Assert.Equal(6.47f, car.position.x, 3);
		Assert.Equal(704, Obj("Road0").transform.position.z);
		Assert.Equal(352, Obj("Road1").transform.position.z);
	}

	[Fact]
	public void CountdownStartsTheRace()
	{
		Load(1);
		GUIText counter = Obj("Start_Count").GetComponent<GUIText>();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		// 3 shows at load and again after a second, then 2, 1 and Go!!; startGame is set only once
		// Go!! is gone.
		foreach (string shown in new[] { "3", "3", "2", "1", "Go!!" })
		{
			Assert.Equal(shown, counter.text);
			Assert.False(EnemyCarControll.startGame);
			Wait(1);
		}
		Assert.False(On("Start_Count"));
		Assert.True(EnemyCarControll.startGame);
	}

	[Fact]
	public void TheEnemyKeepsAheadWeavesAndShootsAfterTheStart()
	{
		Levels(4, 4);
		Load(1);
		Transform enemy = Obj("EnemyCar").transform;
		// For 290 frames the enemy stays within 5.9 of the center and 98 to 100 ahead; its shots
		// wear the shield first and reach life within four more seconds.
		for (int i = 0; i < 290; i++)
		{
			Engine.Frame();
			Assert.InRange(enemy.position.x, -5.9f, 5.9f);
			Assert.InRange(enemy.position.z - Car().transform.position.z, 98, 100);
		}
		Assert.Equal(1, Bar("carLifeBar"));
		Assert.True(Bar("shieldBar") < 1);
		Wait(4);
		Assert.True(Bar("carLifeBar") < 1);
	}

	[Fact]
	public void TheSecondEnemyRespawnsAheadAndKeepsApart()
	{
		Load(1);
		Wait(5);
		Transform first = Obj("EnemyCar").transform, second = Obj("EnemyCar2").transform;
		// Placed 151 behind the first enemy, the second respawns about 201.5 ahead of it at a
		// whole x from -6 to 5, and at x 6.5 it is clamped to 6.
		second.position = new Vector3(0, 0, first.position.z - 151);
		Wait(2 * Engine.Step);
		Assert.Equal(first.position.z + 200 + 1.5f, second.position.z, 0);
		Assert.Equal(second.position.x, Mathf.Round(second.position.x));
		Assert.InRange(second.position.x, -6, 5);
		second.position = new Vector3(6.5f, 0, second.position.z);
		Engine.Frame();
		Assert.Equal(6, second.position.x);
		first.position = new Vector3(0, 0, first.position.z);
		// Fifty ahead of the first enemy, at x -1.8 it is pushed out to -2.
		second.position = new Vector3(-1.8f, 0, first.position.z + 50);
		Engine.Frame();
		Assert.Equal(-2, second.position.x, 3);
	}

	[Fact]
	public void TheHelicopterBombsEachPassAndTheJetParks()
	{
		Levels(4, 4);
		Load(1);
		// The jet starts at z -193 and has parked at -400 by 6.5 seconds.
		Assert.Equal(-193, Obj("F16").transform.position.z);
		Wait(6.5f);
		Assert.Equal(-400, Obj("F16").transform.position.z);
		Assert.NotEqual(0, Obj("Blades").transform.localEulerAngles.y);
		GameObject target = Engine.objects.Find(o => o.name == "HeliTarget");
		Assert.True(target != null && Count("HeliBomb") > 0);
		Wait(2.5f);
		Assert.DoesNotContain(target, Engine.objects);
		Strike(Script<HeliMissleShooting1>().rocket1);
		Engine.Frame();
		Assert.True(EnemyCarControll.carLifeCheck);
	}

	[Fact]
	public void RoadMissilesComeByScoreBand()
	{
		Load(1);
		Wait(5);
		Score score = Script<Score>();
		MissleFire fire = Script<MissleFire>();
		float z = Car().transform.position.z;
		// A distance of 200 gives one missile more than 100 ahead after two steps; at 300 no
		// further missile comes, even with lastPos reset.
		score.DistanceTravelled = 200;
		Wait(2 * Engine.Step);
		Assert.Equal(1, Count("Missle"));
		Assert.True(Obj("Missle").transform.position.z > z + 100);
		score.DistanceTravelled = 300;
		fire.lastPos = 0;
		Engine.Frame();
		Assert.Equal(1, Count("Missle"));
		score.DistanceTravelled = 1600;
		Engine.Frame();
		Assert.Equal(2, Count("Missle"));
		Assert.Equal(250, fire.minDistance);
		score.DistanceTravelled = 3000;
		fire.lastPos = 0;
		Engine.Frame();
		// At 3000 a pair comes, one at or left of x 0.5 and one at or right of it; Skip(2) drops
		// the two earlier missiles.
		float[] xs = Engine.objects.Where(o => o.name == "Missle").Skip(2).Select(o => o.transform.position.x).ToArray();
		Assert.True(xs.Length == 2 && xs[0] <= 0.5f && xs[1] >= 0.5f);
	}

	[Fact]
	public void AMissileMovesAndHitsTheCar()
	{
		Load(1);
		GameObject missile = Strike(Script<MissleFire>().misslePrefab, 20);
		Engine.Frame();
		// Started 20 ahead, the missile is 0.2 * speed closer to the car one frame later.
		Assert.Equal(Car().transform.position.z + 20 - translate.speed * 0.2f, missile.transform.position.z, 1);
		Strike(Script<MissleFire>().misslePrefab);
		Engine.Frame();
		Assert.True(RocketDestroy.hit);
	}

	[Fact]
	public void AHitWithoutLifeLevelsEndsTheRace()
	{
		Load(1);
		// With life level 0, one rocket empties the bar. The explosion shows at once and the end
		// screen two seconds later, then an interstitial and the banner with sound muted, and the
		// car rolls 4 to 5 units before stopping.
		float start = Car().transform.position.z;
		Strike(Script<Shooting>().rocket);
		Wait(0.1f);
		Assert.True(RocketDestroy.hit);
		Assert.Equal(0, Bar("carLifeBar"));
		Assert.False(On("gameEndScreen"));
		Assert.True(On("particle") && On("WFXMR_ExplosiveSmoke Big"));
		Wait(2);
		Assert.True(On("gameEndScreen") && On("gamveOver_RestartButton") && On("gameOver_MenuButton"));
		Assert.False(On("pausedButton"));
		Wait(1);
		Assert.Equal(1, AdsManager.SharedObject().interstitialsShown);
		Assert.True(AdsManager.SharedObject().bannerShown);
		Assert.Equal(0, AudioListener.volume);
		float z = Car().transform.position.z;
		Assert.InRange(z - start, 4, 5);
		Engine.Frame();
		Assert.Equal(z, Car().transform.position.z);
	}

	[Theory]
	[InlineData(1, 0f)]
	[InlineData(2, 0.5f)]
	[InlineData(3, 0.666f)]
	[InlineData(4, 0.75f)]
	public void ARocketTakesTheLifeStepOfTheLevel(int level, float left)
	{
		// A rocket takes 1 / level of the life bar, so level 3 leaves 1 - 1/3 = 0.666; at level 1
		// the bar empties without setting RocketDestroy.hit.
		Levels(level, 0);
		Load(1);
		Strike(Script<Shooting>().rocket);
		Wait(0.1f);
		Assert.False(RocketDestroy.hit);
		Assert.Equal(left, Bar("carLifeBar"), 3);
	}

	[Theory]
	[InlineData(0, 0.334f)]
	[InlineData(1, 0.2f)]
	[InlineData(2, 0.15f)]
	[InlineData(3, 0.1f)]
	[InlineData(4, 0.0833f)]
	public void BulletsTakeTheShieldThenTheLife(int level, float step)
	{
		// A bullet takes a step set by the level, 0.334 at 0 down to 0.0833 at 4, first from the
		// shield and from life once the shield bar is 0.
		Levels(level, level);
		Load(1);
		Strike(Script<BulletShooting>().bullet);
		Wait(0.05f);
		Assert.Equal(1 - step, Bar("shieldBar"), 4);
		Assert.Equal(1, Bar("carLifeBar"));
		Obj("shieldBar").transform.localScale = new Vector3(0, 1, 1);
		Strike(Script<BulletShooting>().bullet);
		Wait(0.05f);
		Assert.Equal(1 - step, Bar("carLifeBar"), 4);
	}

	[Fact]
	public void BothBarsEmptyEndTheRace()
	{
		// Life level 1 with an empty shield bar lets one rocket end the race; going through the
		// menu and reloading clears hit and refills life.
		Levels(1, 0);
		Load(1);
		Obj("shieldBar").transform.localScale = new Vector3(0, 1, 1);
		Strike(Script<Shooting>().rocket);
		Wait(0.2f);
		Assert.True(RocketDestroy.hit);
		Wait(2);
		Assert.True(On("gameEndScreen"));
		Send("HUD", "BtnMenu");
		Engine.Frame();
		Load(1);
		Wait(0.1f);
		Assert.False(RocketDestroy.hit);
		Assert.Equal(1, Bar("carLifeBar"));
	}

	[Fact]
	public void TheShieldCostsTwoHundredCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 250);
		Load(1);
		Obj("shieldBar").transform.localScale = new Vector3(0.5f, 1, 1);
		// 200 of the 250 coins buy the shield: it refills the bar, shows its effects, hides its
		// button and disables CarDamage.
		Send("HUD", "Shield");
		Assert.Equal(50, Score.coinPoints);
		Assert.Equal(1, Bar("shieldBar"));
		Assert.True(On("shieldOn") && On("shieldEffects1") && Obj("shieldEffects2").active && Obj("shieldEffects3").active);
		Engine.Frame();
		Assert.True(On("shieldOnEffectCam1") && On("shieldOnEffectCam2"));
		Assert.False(On("shield_Button") || Car().GetComponent<CarDamage>().enabled);
		Wait(2.1f);
		Assert.False(On("shieldOnEffectCam1"));
	}

	[Fact]
	public void TheShieldIsRefusedUnderTwoHundredCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 150);
		Load(1);
		// 150 is short of 200, so nothing is charged and a notice shows for about two seconds.
		Send("HUD", "Shield");
		Assert.Equal(150, Score.coinPoints);
		Assert.True(On("shieldNotification"));
		Assert.False(On("shieldOn"));
		Wait(2.1f);
		Assert.False(On("shieldNotification"));
	}

	[Theory]
	[InlineData(0, 0f)]
	[InlineData(2, 0.666f)]
	public void AShieldedHitTakesTheShieldStep(int level, float left)
	{
		PlayerPrefs.SetInt("TotalCoins", 200);
		Levels(0, level);
		Load(1);
		// A shielded rocket hits the shield bar instead of life: level 0 empties it and level 2
		// leaves 0.666, and the effects stay on at 0.666 but go off at 0.
		Send("HUD", "Shield");
		Strike(Script<Shooting>().rocket);
		Wait(0.1f);
		Assert.False(RocketDestroy.hit);
		Assert.Equal(1, Bar("carLifeBar"));
		Assert.Equal(left, Bar("shieldBar"), 3);
		Assert.Equal(left > 0.1f, On("shieldEffects1"));
	}

	[Fact]
	public void CoinsAreCollectedAndSavedWithTheScoreOnALoss()
	{
		PlayerPrefs.SetInt("TotalCoins", 40);
		Load(1);
		// One coin starts 80 to 81 ahead, a second appears within a second, and the score text is
		// DistanceTravelled times 5.
		Assert.Equal(1, Count("Coin"));
		Assert.InRange(Obj("Coin").transform.position.z, 80, 81);
		Assert.Equal(0.11f, Obj("camera1").GetComponent<AudioSource>().volume);
		Wait(1);
		Assert.Equal(2, Count("Coin"));
		Assert.Equal("" + Script<Score>().DistanceTravelled * 5, Obj("Score").GetComponent<GUIText>().text);
		// The coin left 20 behind is removed, and the one on the car adds 10, taking 40 to 50.
		GameObject passed = Strike(Script<CoinCollector>().Coins, -20);
		Strike(Script<CoinCollector>().Coins);
		Engine.Frame();
		Assert.Equal(50, Score.coinPoints);
		Assert.Same(Script<CoinCollector>().coinSound, AudioSource.lastClipAtPoint);
		Assert.DoesNotContain(passed, Engine.objects);
		Engine.Frame();
		Assert.Equal("50", Obj("Gems").GetComponent<GUIText>().text);
		// A fatal rocket saves the coin total, and saves the score cast to int as HeighScore.
		Strike(Script<Shooting>().rocket);
		Engine.Frame();
		Assert.Equal(50, Pref("TotalCoins"));
		Assert.Equal((int)Score.totalPoints, Pref("HeighScore"));
	}

	[Fact]
	public void SoundOffSilencesTheRaceAndOnlyABeatenRecordIsSaved()
	{
		PlayerPrefs.SetInt("SoundCheck", 1);
		PlayerPrefs.SetInt("HeighScore", 100000);
		Load(1);
		// SoundCheck 1 gives the race music volume 0 instead of 0.11 and turns off the Audio child
		// and CarSound.
		Assert.Equal(0, Obj("camera1").GetComponent<AudioSource>().volume);
		Assert.False(On("Audio") || Car().GetComponent<CarSound>().enabled);
		Strike(Script<CoinCollector>().Coins);
		Engine.Frame();
		Assert.Null(AudioSource.lastClipAtPoint);
		// The fatal rocket shows no smoke, the higher saved record of 100000 is kept, and 10 coins
		// are saved: the one coin collected from 0.
		Strike(Script<Shooting>().rocket);
		Wait(0.1f);
		Assert.False(On("WFXMR_ExplosiveSmoke Big"));
		Assert.Equal(100000, Pref("HeighScore"));
		Assert.Equal(10, Pref("TotalCoins"));
	}

	[Fact]
	public void PauseContinueRestartAndMenu()
	{
		Load(1);
		// Pausing sets timeScale 0, shows an interstitial and the banner, and freezes both the car
		// and a rocket 30 ahead.
		Send("HUD", "BtnPaused");
		Assert.True(On("pausedScreen") && On("continueButton") && On("restartButton") && On("menuButton"));
		Assert.False(On("pausedButton"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Heyzap.HZInterstitialAd.shown);
		Assert.True(AdsManager.SharedObject().bannerShown);
		float z = Car().transform.position.z;
		Transform rocket = Strike(Script<Shooting>().rocket, 30).transform;
		Engine.Frame();
		Assert.Equal(z, Car().transform.position.z);
		Assert.Equal(z + 30, rocket.position.z);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Car().transform.Find("Audio").gameObject.activeInHierarchy);
		Assert.False(On("cam_Button") || On("scoreTexture") || On("lifeBars"));
		Key();
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("pausedScreen"));
		Assert.True(On("musicOnButton") && On("pausedButton") && Car().transform.Find("Audio").gameObject.activeInHierarchy);
		Key();
		Assert.True(On("pausedScreen"));
		// hit is set by hand so that Restart and Menu are seen to clear it; Menu also resets
		// timeScale to 1.
		RocketDestroy.hit = true;
		Send("HUD", "BtnRestart");
		Wait(2 * Engine.Step);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(RocketDestroy.hit || On("pausedScreen"));
		Send("HUD", "BtnPaused");
		RocketDestroy.hit = true;
		Send("HUD", "BtnMenu");
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(RocketDestroy.hit);
	}

	[Fact]
	public void MusicButtonsAndCamerasInTheRace()
	{
		Load(1);
		AudioSource music = Obj("camera1").GetComponent<AudioSource>();
		// As in the menu, MusicOn saves MusicCheck 1 and disables camera1's music, and MusicOff
		// undoes it.
		Send("HUD", "MusicOn");
		Engine.Frame();
		Assert.Equal(1, Pref("MusicCheck"));
		Assert.False(music.enabled || On("musicOnButton"));
		Assert.True(On("musicOffButton"));
		Send("HUD", "MusicOff");
		Engine.Frame();
		Assert.Equal(0, Pref("MusicCheck"));
		Assert.True(music.enabled && On("musicOnButton"));
		// CameraChange cycles camera1, camera2, the car's Main Camera3 and camera1 again, with
		// activeCam at 2 and then back at 1.
		Send("HUD", "CameraChange");
		Engine.Frame();
		Assert.True(On("camera2"));
		Assert.False(On("camera1"));
		Assert.Equal(2, Button_PlayScreen.activeCam);
		Send("HUD", "CameraChange");
		Engine.Frame();
		Assert.True(Car().transform.Find("Main Camera3").gameObject.activeInHierarchy);
		Assert.False(On("camera2"));
		Send("HUD", "CameraChange");
		Assert.True(On("camera1"));
		Assert.Equal(1, Button_PlayScreen.activeCam);
	}
}
