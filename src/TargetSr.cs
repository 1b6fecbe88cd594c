/*
 * Awake clears the level-complete, target-reached and blast flags. Any trigger entered while
 * BlastSr.isBlastplayer is false marks the level complete and the target reached, and shows
 * FlameObj if it is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetSr : MonoBehaviour {
	

	public static bool istragetreached;
	public GameObject FlameObj;
	void Awake()
	{
		istragetreached = false;
		Destination.isLevelComplete = false;
		BlastSr.isBlastplayer = false;

	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	void OnTriggerEnter(Collider other) {
		Debug.Log("in kenamatic state"+istragetreached);
		if(!BlastSr.isBlastplayer)
		{
			Destination.isLevelComplete = true;
			istragetreached = true;

			if(FlameObj!=null)
			{
				FlameObj.SetActive(true);
			}
		}
	}
}
