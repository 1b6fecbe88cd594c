using UnityEngine;
using Xunit;

public class DrivingTests
{
	readonly jCar car;

	public DrivingTests()
	{
		Scene.Clear();
		car = new GameObject("Car").AddComponent<jCar>();
	}

	[Fact]
	public void GasPedalSetsFullSpeedWhileHeldAndZeroWhenLifted()
	{
		GUITexture pedal = Scene.Button("Gas", new Rect(1700, 50, 150, 200));
		GasScript gas = pedal.gameObject.AddComponent<GasScript>();
		gas.gasPedal = pedal;
		gas.car = car;

		Scene.Frame(Scene.Touch(1750, 100, TouchPhase.Began));
		Assert.Equal(1, car.speed);
		Scene.Frame(Scene.Touch(1750, 100, TouchPhase.Stationary));
		Assert.Equal(1, car.speed);
		Scene.Frame(Scene.Touch(1750, 100, TouchPhase.Ended));
		Assert.Equal(0, car.speed);
	}
}
