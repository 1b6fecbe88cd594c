using UnityEngine;

/// <summary>
/// The car that the pedals and the gear button drive.
/// </summary>
public class jCar : MonoBehaviour {
	
	public float speed;
	public bool brakeButton;
	public int currentGear;
}
