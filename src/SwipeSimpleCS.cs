using UnityEngine;

/// <summary>
/// The vehicle chosen in the menu for the next scene: 1 red, 2 blue, 3 yellow.
/// </summary>
public class SwipeSimpleCS : MonoBehaviour {
	
	public static int bikeType;
}
