/*
 * Level tests drive the level selection and level scenes through Play, then read the results from
 * static flags, PlayerPrefs keys and named objects. Play.Open wipes PlayerPrefs, sets time scale
 * to 1, turns sound on and resets the chosen tractor before it loads a build index, so each test
 * begins from a fresh install. Play.Active asks GameObject.Find, so a panel counts as shown only
 * while it is active in the hierarchy. Play.Get fails with a null reference if the named object is
 * inactive.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The level's jobs: the level flow, the mission, walls and life, clouds and the tractor paint.
public class LevelTests
{
	// The trailer counts as hitched from here on; the hitch itself has its own test.
	static void ParkHitched()
	{
		Play.Run("wait 0");
		childmaker.trailerConnected = true;
		Play.Run("trigger ParkingPoint");
	}

	[Fact]
	public void WinningTheHighestLevelUnlocksTheNextAndPays()
	{
		// A fresh level selection records 4 as LevelsUnlocked, so winning the highest level raises
		// it to 5.
		Play.Open(3);
		Play.Run("press Level1");
		ParkHitched();
		Play.Run("wait 1");

		Assert.True(Play.Active("WinPanel"));
		Assert.False(Play.Active("HUD"));
		// With a time scale of 0, Invoke and Destroy timers stop while the win panel is up,
		// because both count scaled Time.time.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
		// Points start at 0 after the wipe in Play.Open, so 350 is the full payout for this one
		// win.
		Assert.Equal(350, PlayerPrefs.GetInt("points"));

		Play.Run("press Next");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Before the win, Level2 showed the level_locked sprite; it now shows the unlocked one.
		Assert.Equal("level", Play.Get<Image>("Level2").sprite.name);
	}

	[Fact]
	public void WinningALowerLevelUnlocksNothing()
	{
		Play.Open(3);
		// This is set after the scene has started, so 6 stands when the win is counted, and a win
		// below that count leaves it unchanged.
		PlayerPrefs.SetInt("LevelsUnlocked", 6);
		Play.Run("press Level1");
		ParkHitched();
		Play.Run("wait 1");

		Assert.True(Play.Active("WinPanel"));
		Assert.Equal(6, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LevelStartsWithTheEngineSoundWhenSoundIsOn(bool soundOn)
	{
		Play.Open(1);
		if (!soundOn)
			Play.Run("press Sound");
		// The first Play moves from the menu to tractor selection and the second moves to level
		// selection, so the sound choice made on the menu carries into the level.
		Play.Run("press Play", "press Play", "press Level1");
		// The level reports audio on the console, so the output is captured only for the level's
		// first frame. The finally block restores the console even if that frame throws.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Play.Run("wait 0");
		}
		finally
		{
			Console.SetOut(console);
		}

		// With sound off, no engine line is printed and AudioListener stays paused into the level.
		Assert.Equal(soundOn, output.ToString().Contains("audio: TRUCK STRAT"));
		Assert.Equal(!soundOn, AudioListener.pause);
	}

	[Fact]
	public void EscapePausesAndResumes()
	{
		Play.Open(4);

		Play.Run("key Escape", "wait 1");
		Assert.True(Play.Active("PausePanel"));
		Assert.False(Play.Active("HUD"));
		Assert.Equal(0, Time.timeScale);

		Play.Run("key Escape");
		Assert.False(Play.Active("PausePanel"));
		Assert.True(Play.Active("HUD"));
		Assert.Equal(1, Time.timeScale);

		// Resumed before the pause's ad was due: no ad stops the time.
		Play.Run("key Escape", "key Escape", "wait 1");
		Assert.Equal(1, Time.timeScale);

		// The short wait gives the scene load that MainMenu requests time to go through before the
		// loaded level's name is checked.
		Play.Run("press Pause", "wait 1", "press MainMenu", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(45, 3)]
	[InlineData(25, 2)]
	[InlineData(15, 1)]
	public void ParkingWithTheTrailerWinsWithStarsByTimeLeft(float timeLeft, int stars)
	{
		Play.Open(4);
		// The theory's cases map 45 seconds left to 3 stars, 25 to 2 and 15 to 1.
		Play.Get<Mission_Status>("Mission").MissionTime = timeLeft;

		ParkHitched();

		Assert.True(Parking_Point.Parked);
		Assert.True(GameManager.isgameWin);
		Assert.Equal(stars, PlayerPrefs.GetInt("Level1_star"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
	}

	[Fact]
	public void ParkingWithoutTheTrailerIsWrongParking()
	{
		Play.Open(4);

		Play.Run("trigger ParkingPoint", "wait 1");

		Assert.True(Parking_Point.wrongParking);
		Assert.True(Mission_Status.gameStopped);
		Assert.False(GameManager.isgameWin);
		Assert.Equal(0, PlayerPrefs.GetInt("Level1"));
	}

	[Fact]
	public void RunningOutOfTimeLosesAndRestartPlaysAgain()
	{
		Play.Open(4);

		// The time runs out somewhere between 59 and 61 seconds of play.
		Play.Run("wait 59");
		Assert.False(GameManager.isgameover);
		Play.Run("wait 2");
		Assert.True(GameManager.isgameover);
		Assert.True(Mission_Status.TimesUp);
		Assert.True(Play.Active("LosePanel"));

		// The restart reloads Level1, and the loss flag reads false again.
		Play.Run("press Restart");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.False(GameManager.isgameover);
		Assert.True(Play.Active("HUD"));
	}

	[Fact]
	public void WallHitLowersHpShownByTheHud()
	{
		Play.Open(4);
		PlayerPrefs.SetInt("HP", 3);
		// The level is reloaded after HP is set, so its scripts start with 3 lives; one wall hit
		// leaves 2.
		Host.Load(4);

		Play.Run("collide Wall");

		Assert.Equal(2, TrackSelection.hp);
		Assert.Equal(": 2", Play.Get<Text>("Life").text);
	}

	[Fact]
	public void TimerCountsDownAndTurnsRed()
	{
		Play.Open(4);
		Play.Run("wait 1");
		// After 1 second the text reads 58 and stays white. By 43 seconds it reads 16 and has
		// turned red.
		Assert.Equal("58", Play.Get<Text>("Timer").text);
		Assert.Equal(Color.white, Play.Get<Text>("Timer").color);

		Play.Run("wait 42");
		Assert.Equal("16", Play.Get<Text>("Timer").text);
		Assert.Equal(Color.red, Play.Get<Text>("Timer").color);
		// The GUIText on the same Timer object stays empty until the time is up, which comes 60
		// seconds in.
		Assert.Null(Play.Get<GUIText>("Timer").text);

		Play.Run("wait 17");
		Assert.Equal("Failed to complete level within time!", Play.Get<GUIText>("Timer").text);
	}

	[Theory]
	[InlineData(1f, 16)]
	[InlineData(0f, 0)]
	public void CloudsAreEmittedOverTheColliderArea(float density, int particles)
	{
		// A one-scene list named Test is built here. Clouds is added after the ParticleSystem, and
		// its BoxCollider can be fetched afterwards, so AddComponent must have added it as a
		// required component.
		Play.Open(delegate
		{
			GameObject sky = new GameObject("Clouds");
			sky.AddComponent<ParticleSystem>();
			Host.Set(sky.AddComponent<Clouds>(), "density", density);
			sky.GetComponent<BoxCollider>().size = new Vector3(2000, 100, 2000);
		});

		// Over a 2000 by 2000 area, a density of 1 emits 16 particles and a density of 0 emits
		// none.
		Assert.Equal(particles, Play.Get<ParticleSystem>("Clouds").particleCount);
	}

	[Fact]
	public void TheChosenTractorGetsItsPaint()
	{
		Play.Open(2);
		// 5000 points unlock the second tractor, which the first Right press selects from the
		// reset index of 0.
		PlayerPrefs.SetInt("points", 5000);

		Play.Run("press Right", "press Play", "press Level1", "wait 0");

		Assert.Equal("trailer2", Play.Get<Renderer>("Trailer").material.name);
		Assert.Equal("tractor2", Play.Get<Renderer>("Body").material.name);
	}
}
