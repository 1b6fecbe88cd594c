/*
 * Unit tests for the driving controls. Each test builds its own car, wires one control script to
 * it, feeds touches frame by frame through Host.Frame, and asserts on the car's fields or the
 * wheel's angle. Scene.Clear empties Engine.scene, so objects left by an earlier test get no more
 * frame calls. The static flags on Destination, TargetSr and BlastSr outlive that clear.
 */
using UnityEngine;
using Xunit;

public class DrivingTests
{
	readonly jCar car;

	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts from an empty scene with no
	/// touches, loadedLevel 0 and a fresh car.
	/// </summary>
	public DrivingTests()
	{
		Scene.Clear();
		car = new GameObject("Car").AddComponent<jCar>();
	}

	[Fact]
	public void GasPedalSetsFullSpeedWhileHeldAndZeroWhenLifted()
	{
		GUITexture pedal = Host.Button("Gas", new Rect(1700, 50, 150, 200));
		GasScript gas = pedal.gameObject.AddComponent<GasScript>();
		gas.gasPedal = pedal;
		gas.car = car;

		// The pedal rect spans x 1700 to 1850 and y 50 to 250, so (1750, 100) is inside it. The
		// test expects speed 1 from the Began frame on, including that frame, and 0 once the touch
		// ends.
		Host.Frame(Host.TouchAt(1750, 100, TouchPhase.Began));
		Assert.Equal(1, car.speed);
		Host.Frame(Host.TouchAt(1750, 100, TouchPhase.Stationary));
		Assert.Equal(1, car.speed);
		Host.Frame(Host.TouchAt(1750, 100, TouchPhase.Ended));
		Assert.Equal(0, car.speed);
	}

	[Fact]
	public void BrakeHeldUntilATouchEndsOverThePedal()
	{
		GUITexture pedal = Host.Button("Brake", new Rect(1500, 50, 150, 200));
		BrakeScript brake = pedal.gameObject.AddComponent<BrakeScript>();
		brake.brakePedal = pedal;
		brake.car = car;

		// (1000, 100) is left of the brake rect, which spans x 1500 to 1650. A touch ending there
		// must leave the brake on, and a touch beginning there must not press it.
		Host.Frame(Host.TouchAt(1550, 100, TouchPhase.Began));
		Assert.True(car.brakeButton);
		Host.Frame(Host.TouchAt(1000, 100, TouchPhase.Ended));
		Assert.True(car.brakeButton);
		Host.Frame(Host.TouchAt(1550, 100, TouchPhase.Ended));
		Assert.False(car.brakeButton);
		Host.Frame(Host.TouchAt(1000, 100, TouchPhase.Began));
		Assert.False(car.brakeButton);
	}

	[Fact]
	public void GearTogglesOnceATap()
	{
		GUITexture button = Host.Button("Gear", new Rect(1300, 50, 100, 100));
		GearScript gear = button.gameObject.AddComponent<GearScript>();
		gear.gear = button;
		gear.backGear = new Texture2D(100, 100);
		gear.frontGear = new Texture2D(100, 100);
		gear.car = car;

		// A tap held over four frames must change the gear only once, from 0 to 1. The second tap
		// must switch back to 0 and show backGear by its Stationary frame, before it ends.
		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Began));
		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Stationary));
		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Stationary));
		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Ended));
		Assert.Equal(1, car.currentGear);
		Assert.Same(gear.frontGear, button.texture);

		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Began));
		Host.Frame(Host.TouchAt(1350, 100, TouchPhase.Stationary));
		Assert.Equal(0, car.currentGear);
		Assert.Same(gear.backGear, button.texture);
	}

	// With the defaults on a 1920 x 1080 screen the wheel's centre is at (153, 153) in touch
	// coordinates.
	[Fact]
	public void WheelTurnsWithTheFingerAndReturnsWhenReleased()
	{
		Direction wheel = new GameObject("Wheel").AddComponent<Direction>();
		wheel.wheelTexture = new Texture2D(256, 256);

		// From (153, 253), straight above the centre, to (53, 153), straight left of it, the
		// finger sweeps 90 degrees, so GetAngle should read 90 / 500. After release, each 0.25 s
		// frame should take 50 degrees off, down to 0, where it stays.
		Host.Frame(Host.TouchAt(153, 253, TouchPhase.Began));
		Host.Frame(Host.TouchAt(53, 153, TouchPhase.Moved));
		Assert.Equal(90 / 500f, wheel.GetAngle(), 4);
		Host.Frame(Host.TouchAt(53, 153, TouchPhase.Ended));

		// Engine.Frame does not clear Input.touches, so the array is emptied here; otherwise the
		// Ended touch would be fed again on every later frame.
		Input.touches = new Touch[0];
		Engine.Frame(0.25f);
		Assert.Equal(40 / 500f, wheel.GetAngle(), 4);
		Engine.Frame(0.25f);
		Assert.Equal(0, wheel.GetAngle());
		Engine.Frame(0.25f);
		Assert.Equal(0, wheel.GetAngle());
	}

	[Fact]
	public void WheelClampsIgnoresTheCentreAndTouchesThatBeginOutside()
	{
		Direction wheel = new GameObject("Wheel").AddComponent<Direction>();
		// With maximumAngle 45, the same 90-degree sweep must clamp GetAngle at 1.
		wheel.maximumAngle = 45;

		Host.Frame(Host.TouchAt(153, 253, TouchPhase.Began));
		Host.Frame(Host.TouchAt(53, 153, TouchPhase.Moved));
		Assert.Equal(1, wheel.GetAngle());
		// (160, 160) lies a few pixels from the centre, and the test expects a move there to leave
		// the angle unchanged.
		Host.Frame(Host.TouchAt(160, 160, TouchPhase.Moved));
		Assert.Equal(1, wheel.GetAngle());
		// These moves swing the finger back around the other way, and the expected -1 shows that
		// the clamp holds in that direction too.
		Host.Frame(Host.TouchAt(253, 153, TouchPhase.Moved));
		Host.Frame(Host.TouchAt(163, 53, TouchPhase.Moved));
		Assert.Equal(-1, wheel.GetAngle());
		Host.Frame(Host.TouchAt(163, 53, TouchPhase.Ended));
		Engine.Frame(1);

		// (153, 400) is 247 pixels above the centre. The test expects a touch beginning there to
		// leave the wheel unturned, even when it moves.
		Host.Frame(Host.TouchAt(153, 400, TouchPhase.Began));
		Host.Frame(Host.TouchAt(53, 153, TouchPhase.Moved));
		Assert.Equal(0, wheel.GetAngle());
	}

	[Fact]
	public void CarReachingTheFinishCompletesTheLevel()
	{
		GameObject flame = new GameObject("Flame");
		flame.SetActive(false);
		TargetSr target = new GameObject("Finish").AddComponent<TargetSr>();
		target.FlameObj = flame;

		// SendMessage invokes TargetSr's OnTriggerEnter, private or not, with the car's new
		// Collider as its argument.
		target.gameObject.SendMessage("OnTriggerEnter", car.gameObject.AddComponent<Collider>());
		Assert.True(Destination.isLevelComplete);
		Assert.True(TargetSr.istragetreached);
		Assert.True(flame.activeSelf);
	}

	[Fact]
	public void BlastedCarDoesNotFinishAndAwakeClearsTheFlags()
	{
		// The flags are static and survive Scene.Clear, so they are set here first. The assertion
		// below then checks that adding TargetSr, whose Awake runs inside AddComponent, resets all
		// three.
		Destination.isLevelComplete = true;
		TargetSr.istragetreached = true;
		BlastSr.isBlastplayer = true;
		GameObject flame = new GameObject("Flame");
		flame.SetActive(false);
		TargetSr target = new GameObject("Finish").AddComponent<TargetSr>();
		target.FlameObj = flame;
		Assert.False(Destination.isLevelComplete || TargetSr.istragetreached || BlastSr.isBlastplayer);

		// isBlastplayer is set again after that reset. With it on, the trigger must set neither
		// flag and must not show the flame.
		BlastSr.isBlastplayer = true;
		target.gameObject.SendMessage("OnTriggerEnter", car.gameObject.AddComponent<Collider>());
		Assert.False(Destination.isLevelComplete || TargetSr.istragetreached || flame.activeSelf);
	}
}
