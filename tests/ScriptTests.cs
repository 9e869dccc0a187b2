/*
 * Tests scripts that sit outside the example scenes. Each test builds its own scene in code
 * through Play.Open. It then drives the scene with scripted input strings through Play.Run and
 * checks component state, drawn GUI text or the Host.Quit flag. Within a test, each Play.Run call
 * continues from the state the earlier calls left behind.
 */
using System;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using Xunit;

// The scripts that no example scene holds, each on a scene of its own: keyboard driving, the
// wheel and pedal panel, the back button, the car parts and cube picking.
public class ScriptTests
{
	[Fact]
	public void KeyboardDrivingMovesAndSteersTheCar()
	{
		Play.Open(delegate { new GameObject("Car").AddComponent<CarUserControl>(); });

		// Holding the up arrow for one second should carry the car about 10 units along z, with no
		// sideways drift to three decimal places.
		Play.Run("down UpArrow", "wait 1");
		Vector3 position = Play.Get<Transform>("Car").position;
		Assert.InRange(position.z, 9.5f, 10.5f);
		Assert.Equal(0, position.x, 3);

		Play.Run("down D", "wait 1");
		// Holding D gives the full 25 degree steer angle, and by then the car has moved off to
		// positive x.
		Assert.Equal(25, Play.Get<CarController>("Car").CurrentSteerAngle);
		Assert.True(Play.Get<Transform>("Car").position.x > 1);

		// Releasing throttle and steering and pressing the down arrow must keep z under 20 after
		// another second.
		Play.Run("up UpArrow", "up D", "down DownArrow", "wait 1");
		Assert.True(Play.Get<Transform>("Car").position.z < 20);
	}

	[Fact]
	public void WheelPanelTurnsThePressesAndSwitchesGear()
	{
		Play.Open(delegate { new GameObject("Panel").AddComponent<Wheel_Controller>(); });
		Wheel_Controller panel = Play.Get<Wheel_Controller>("Panel");

		// Dragging a touch from (128, 200) to (250, 117) turns the wheel to about -90 degrees, and
		// the label shows that same angle.
		Play.Run("touch 1 Began 128 200", "touch 1 Moved 250 117");
		Assert.InRange(panel.SteeringAngle, -91, -89);
		Assert.True(Play.Drew("Label '" + panel.SteeringAngle + "'"));

		// Let go, the wheel springs back at 200 degrees a second.
		Play.Run("touch 1 Ended 250 117", "wait 0.3");
		// Over 0.3 seconds the spring-back covers 200 × 0.3 = 60 degrees, taking -90 to about -30;
		// the range leaves room for frame timing.
		Assert.InRange(panel.SteeringAngle, -35, -20);

		Play.Run("touch 2 Began 1200 50");
		Assert.True(panel.AcceleratorPressed);
		Play.Run("touch 2 Ended 1200 50");
		Assert.False(panel.AcceleratorPressed);
		// A press that slides off the accelerator and ends there leaves it released, while a mouse
		// click on it presses it.
		Play.Run("touch 2 Began 1200 50", "touch 2 Moved 600 400", "touch 2 Ended 600 400");
		Assert.False(panel.AcceleratorPressed);
		Play.Run("click 1230 50");
		Assert.True(panel.AcceleratorPressed);

		// The gear switch sits above the accelerator.
		Assert.True(Play.Drew("Box 'Transmission' at (1130, 460, 150, 150)"));
		// After a tap on the gear switch, drive is off, and the t key switches it on.
		Play.Run("touch 3 Began 1200 180", "touch 3 Ended 1200 180");
		Assert.False(panel.TransmissionDrive);
		Play.Run("key t");
		Assert.True(panel.TransmissionDrive);
		Play.Run("down s");
		Assert.True(panel.BrakePressed);

		Play.Run("key Escape");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void BackButtonGoesToTheLoadedAdFirstThenQuits()
	{
		Play.Open(delegate { new GameObject("BackPlugin").AddComponent<StartAppBackPlugin>(); });

		// The first Escape goes to the loaded ad; only the second one quits.
		Play.Run("key Escape");
		Assert.False(Host.Quit);
		Play.Run("key Escape");
		Assert.True(Host.Quit);
	}

	[Fact]
	public void CarPartsFollowTheCar()
	{
		Play.Open(delegate
		{
			GameObject car = new GameObject("Car");
			car.AddComponent<CarUserControl>();
			GameObject wheel = new GameObject("Wheel");
			wheel.transform.parent = car.transform;
			wheel.transform.localPosition = new Vector3(1, 0.3f, 0);
			GameObject mudguard = new GameObject("Mudguard");
			mudguard.transform.parent = car.transform;
			Host.Set(mudguard.AddComponent<Mudguard>(), "carController", car.GetComponent<CarController>());
			GameObject point = new GameObject("Point");
			point.transform.parent = car.transform;
			point.transform.localPosition = new Vector3(1, 1, 0);
			Host.Set(point.AddComponent<Suspension>(), "wheel", wheel);
			GameObject trail = new GameObject("Trail");
			trail.transform.parent = wheel.transform;
			Host.Set(trail.AddComponent<SkidTrail>(), "m_PersistTime", 1f);
			new GameObject("Detached");
		});

		// Steering right turns the mudguard to the car's 25 degree steer angle, so its forward
		// vector has x = sin 25° ≈ 0.423.
		Play.Run("down RightArrow", "wait 0.1");
		Vector3 heading = Play.Get<Transform>("Mudguard").localRotation * Vector3.forward;
		Assert.Equal(Math.Sin(25 * Math.PI / 180), heading.x, 3);

		// Lowering the wheel by 0.05 moves the point down by the same 0.05, from 1 to 0.95, within
		// one frame.
		Play.Get<Transform>("Wheel").localPosition = new Vector3(1, 0.25f, 0);
		Play.Run("wait 0");
		Assert.Equal(0.95f, Play.Get<Transform>("Point").localPosition.y, 3);

		Play.Run("wait 2");
		Assert.True(Play.Active("Trail"));
		// Detaching the trail from the wheel starts its 1 second persist time, so it is still
		// active after 0.5 s and gone after 1.5 s.
		Play.Get<Transform>("Trail").parent = Play.Get<Transform>("Detached");
		Play.Run("wait 0.5");
		Assert.True(Play.Active("Trail"));
		Play.Run("wait 1");
		Assert.False(Play.Active("Trail"));
	}

	[Fact]
	public void ClickingACubeShowsItsIndex()
	{
		Play.Open(delegate
		{
			GameObject cam = new GameObject("Camera");
			cam.tag = "MainCamera";
			cam.AddComponent<Camera>();
			cam.transform.position = new Vector3(0, 0, -10);
			for (int i = 0; i < 2; i++)
			{
				GameObject cube = new GameObject("Cube" + i);
				cube.tag = "Cube";
				cube.AddComponent<BoxCollider>();
				cube.transform.position = new Vector3(i * 3, 0, 0);
			}
			new GameObject("Picker").AddComponent<Vehicle_Selection>();
		});
		Assert.True(Play.Drew("Click on a cube"));

		// A click at x 200 hits neither cube, so the prompt stays; 856 hits Cube1 at x 3, and 640
		// hits Cube0 at the origin.
		Play.Run("click 200 360");
		Assert.True(Play.Drew("Click on a cube"));
		Play.Run("click 856 360");
		Assert.True(Play.Drew("Your cube's index in the array is: 1"));
		Play.Run("click 640 360");
		Assert.True(Play.Drew("Your cube's index in the array is: 0"));
	}
}
