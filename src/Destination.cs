using UnityEngine;

/// <summary>
/// Set once the car reaches the finish.
/// </summary>
public class Destination : MonoBehaviour {
	
	public static bool isLevelComplete;
}
