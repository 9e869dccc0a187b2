/*
 * Scene tests open each build index of the game and follow one scene's job through presses, key
 * presses, clicks, touches and waits. They then check the loaded level, PlayerPrefs, static
 * fields, component values and the lines the GUI drew. Each test starts with Play.Open, which
 * wipes saved values and resets time, sound, quit and the chosen tractor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

// The jobs of the example's scenes: splash, menu, tractor selection, both level selections,
// touch driving and the trailer hitch.
public class SceneTests
{
	[Fact]
	public void SplashLoadsTheMenu()
	{
		// Play.Open runs one frame after the load, and that is enough for the splash to reach the
		// menu.
		Play.Open(0);

		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuStartsWithSoundOnAndItsButtonTogglesIt()
	{
		Play.Open(1);
		// A fresh install starts with the Sound key at 1 and the sound_on sprite.
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("sound_on", Play.Get<Image>("Sound").sprite.name);

		Play.Run("press Sound");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Equal("sound_off", Play.Get<Image>("Sound").sprite.name);
		// Turning sound off pauses AudioListener, and turning it back on unpauses it.
		Assert.True(AudioListener.pause);

		Play.Run("press Sound");
		Assert.False(AudioListener.pause);
		Assert.Equal("sound_on", Play.Get<Image>("Sound").sprite.name);
	}

	[Fact]
	public void MenuEscapeOpensTheQuitPanelAndYesQuits()
	{
		Play.Open(1);

		// Each Escape toggles the quit panel; No closes the panel without quitting.
		Play.Run("key Escape");
		Assert.True(Play.Active("QuitPanel"));
		Play.Run("key Escape");
		Assert.False(Play.Active("QuitPanel"));
		Play.Run("key Escape", "press No");
		Assert.False(Play.Active("QuitPanel"));
		Assert.False(Host.Quit);
		Play.Run("key Escape", "press Yes");
		Assert.True(Host.Quit);

		// The scene is reopened because Play.Open clears Host.Quit, so the Play button can be
		// tried on a fresh menu.
		Play.Open(1);
		Play.Run("press Play");
		Assert.Equal("TrackSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TractorSelectionCyclesWithWrapAroundAndShowsStats()
	{
		Play.Open(2);
		// With no points saved, the coin counter reads 0$.
		Assert.Equal("0$", Play.Get<Text>("Coins").text);

		// Left from tractor 0 wraps to index 2, and Right from 2 wraps back to 0, so there are
		// three tractors.
		Play.Run("press Left");
		Assert.Equal(2, TrackSelection.currenttruck);
		Assert.True(Play.Active("Tractor3"));
		Assert.False(Play.Active("Tractor1"));
		Assert.Equal(80, Play.Get<Slider>("Slider3").value);
		Play.Run("press Right");
		Assert.Equal(0, TrackSelection.currenttruck);
		Play.Run("press Right");
		Assert.Equal("50", Play.Get<Text>("SliderText1").text);
		Assert.Equal(60, Play.Get<Slider>("Slider2").value);

		// The camera eases toward the chosen tractor's x, 10.
		float before = Play.Get<Camera>("MainCamera").transform.position.x;
		Play.Run("wait 1");
		float after = Play.Get<Camera>("MainCamera").transform.position.x;
		// The camera moves right during the wait but has not yet reached x 10.
		Assert.True(before < after && after < 10);

		Play.Run("press Back");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>
	/// Tractor 1 needs 5000 points and tractor 2 needs 10000, so 4999 and 5000 fall on either side
	/// of the first limit.
	/// </summary>
	[Theory]
	[InlineData(1, 4999, true)]
	[InlineData(1, 5000, false)]
	[InlineData(2, 5000, true)]
	[InlineData(2, 10000, false)]
	public void TractorsTwoAndThreeAreLockedBelowTheirPoints(int tractor, int points, bool locked)
	{
		Play.Open(2);
		// Points are set after the scene has started, and the lock still follows them when a
		// tractor is chosen.
		PlayerPrefs.SetInt("points", points);
		for (int i = 0; i < tractor; i++)
			Play.Run("press Right");

		Assert.Equal(locked, Play.Active("Locked"));
		Assert.Equal(!locked, Play.Active("Play"));
		Assert.Equal(locked ? "For Unlock Get " + (tractor == 1 ? 5000 : 10000) + "$" : string.Empty, Play.Get<Text>("Info").text);
		if (!locked)
		{
			Play.Run("press Play");
			Assert.Equal("LevelSelection", Application.loadedLevelName);
		}
	}

	[Fact]
	public void LevelButtonsIgnoreLockedLevelsAndLoadUnlockedOnes()
	{
		Play.Open(3);
		// A fresh level selection saves 4 as LevelsUnlocked, shows Level1 as open and shows Level2
		// as locked.
		Assert.Equal(4, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("level", Play.Get<Image>("Level1").sprite.name);
		Assert.Equal("level_locked", Play.Get<Image>("Level2").sprite.name);

		// Pressing a locked level leaves the level selection loaded.
		Play.Run("press Level2");
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		Play.Run("press Level1");
		// Level1 is build index 4, and LevelBtn records that index.
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(4, LevelBtn.LevelSelected);
	}

	[Fact]
	public void LevelPagesOpenSlotsByThePreviousLevelsKey()
	{
		Play.Open(3);
		// Play.Drew searches the lines the GUI drew, so this checks which slot buttons and styles
		// are showing.
		Assert.True(Play.Drew("Button '1'"));
		Assert.False(Play.Drew("Button '2'"));
		Assert.True(Play.Drew("style levels12"));

		PlayerPrefs.SetInt("Level1", 1);
		PlayerPrefs.SetInt("Level2_star", 2);
		// Each slot opens by the previous level's key. Level1 opens slot 2 and Level9 opens slot
		// 10, while slot 11 stays shut without a Level10 key.
		PlayerPrefs.SetInt("Level9", 1);
		Play.Run("wait 0");
		Assert.True(Play.Drew("Button '2'"));
		Assert.True(Play.Drew("style levels15"));

		// The arrows stop at pages 1 and 4.
		Play.Run("click 100 350");
		Assert.True(Play.Drew("Button '1'"));
		Play.Run("click 1150 350");
		Assert.True(Play.Drew("Button '10'"));
		Assert.False(Play.Drew("Button '11'"));
		// Three more right clicks reach page 4, where slot 28 is not drawn.
		Play.Run("click 1150 350", "click 1150 350", "click 1150 350");
		Assert.True(Play.Drew("style levels11 at (281.6, 162"));
		Assert.False(Play.Drew("Button '28'"));
		Play.Run("click 100 350", "click 100 350", "click 100 350");

		// This click at GUI y 200 hits the first slot on page 1.
		Play.Run("click 350 520");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPagesBackButtonLoadsTheTractorSelection()
	{
		Play.Open(3);

		Play.Run("click 100 40");

		Assert.Equal("TrackSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TouchDrivingReversesAndSteersTheTractor()
	{
		Play.Open(4);
		Transform tractor = Play.Get<Transform>("Tractor");

		// One tap on this spot switches the transmission to reverse and draws the reverse texture.
		Play.Run("touch 2 Began 1220 300", "touch 2 Ended 1220 300");
		Assert.False(Play.Get<CarUserController>("Tractor").TransmissionDrive);
		Assert.True(Play.Drew("Texture 'reverse'"));

		// One second on the pedal in reverse moves the tractor back to about z -10. Once the
		// finger lifts, the tractor stays where it is.
		Play.Run("touch 1 Began 1200 100", "wait 1", "touch 1 Ended 1200 100");
		float z = tractor.position.z;
		Assert.InRange(z, -10.5f, -9.5f);
		Play.Run("wait 1");
		Assert.Equal(z, tractor.position.z);

		// A clockwise drag from the top of the wheel to its right side steers right.
		Play.Run("touch 3 Began 224 400", "touch 3 Moved 400 224", "touch 3 Stationary 400 224");
		Assert.Equal(-90, Play.Get<CarUserController>("Tractor").SteeringAngle, 3);
		// The wheel's 90 degrees over 400, times 25, gives a steer angle of 5.625.
		Assert.Equal(90f / 400 * 25, Play.Get<CarController>("Tractor").CurrentSteerAngle, 3);
	}

	[Fact]
	public void LiftingThePedalFingerStopsTheTractor()
	{
		// Slid off the pedal before it lifts.
		Play.Open(4);
		// The finger slides off the pedal before it lifts, and the speed input still returns to 0.
		Play.Run("touch 1 Began 1200 100", "touch 1 Moved 900 400", "touch 1 Ended 900 400");
		Assert.Equal(0, CarUserController.v);

		// Lifted in the frame the released wheel springs back to the centre.
		Play.Run("touch 1 Began 1200 100", "touch 3 Began 224 400", "touch 3 Moved 234 400", "touch 3 Ended 234 400", "touch 1 Ended 1200 100");
		Assert.Equal(0, CarUserController.v);
		Assert.Equal(0, Play.Get<CarUserController>("Tractor").SteeringAngle);
	}

	[Fact]
	public void BrakeDrivesBackwardsEvenInDrive()
	{
		Play.Open(4);

		// A second on the brake sets brake and moves the tractor back past z -9.
		Play.Run("touch 1 Began 1000 50", "wait 1");

		Assert.True(CarUserController.brake);
		Assert.True(Play.Get<Transform>("Tractor").position.z < -9);
	}

	[Fact]
	public void HitchButtonConnectsTheTrailerWithinReach()
	{
		Play.Open(4);
		// The game7 style is the hitch button, which is not drawn until the tractor has reversed
		// toward the trailer.
		Assert.False(Play.Drew("style game7"));

		Play.Run("touch 2 Began 1220 300", "touch 2 Ended 1220 300", "touch 1 Began 1200 100", "wait 1", "touch 1 Ended 1200 100");
		Assert.True(Play.Drew("style game7"));
		// This click at GUI y 220 hits the hitch button, and the wait lets the hitch take effect.
		Play.Run("click 100 500", "wait 0");

		ConfigurableJoint joint = Play.Get<ConfigurableJoint>("Trailer");
		// The trailer's joint holds the tractor's Rigidbody, the arrow is hidden and the hitch
		// button is no longer drawn.
		Assert.Same(Play.Get<Rigidbody>("Tractor"), joint.connectedBody);
		Assert.True(Play.Get<SphereCollider>("Trailer").enabled);
		Assert.True(childmaker.trailerConnected);
		Assert.False(Play.Active("Arrow"));
		Assert.False(Play.Drew("style game7"));
	}
}
