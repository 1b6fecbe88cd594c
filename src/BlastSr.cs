using UnityEngine;

/// <summary>
/// Set once the player's car is blown up, so reaching the finish no longer completes the level.
/// </summary>
public class BlastSr : MonoBehaviour {
	
	public static bool isBlastplayer;
}
