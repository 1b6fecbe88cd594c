using UnityEngine;

/// <summary>
/// Loading overlay on its own GameObject. It is hidden until show() is called just before a scene
/// load.
/// </summary>
public class LoadingScreen46 : MonoBehaviour {
	
	private static LoadingScreen46 instance;
	
	void Awake () {
		instance = this;
		gameObject.SetActive(false);
	}
	
	public static void show () {
		instance.gameObject.SetActive(true);
	}
}
