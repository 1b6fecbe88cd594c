/*
 * On start, unlocks level buttons from the saved LevNo value by hiding locked[i] and showing
 * unlocked[i]; LoadLevMenu loads a scene by build index.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadLev : MonoBehaviour {

	public int levNo;
	public GameObject[] locked;
	public GameObject[] unlocked;
	// Use this for initialization
	void Start () {
		
		// Thresholds are cumulative: entry i unlocks once LevNo reaches i + 2, so a saved 5
		// unlocks entries 1 to 3. Without a saved key GetInt returns 0 and nothing unlocks, and
		// entry 0 is never changed.
		if (PlayerPrefs.GetInt ("LevNo") >= 3)
		{
			locked[1].SetActive(false);
			unlocked[1].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("LevNo") >= 4)
		{
			locked[2].SetActive(false);
			unlocked[2].SetActive(true);
		}	
		if (PlayerPrefs.GetInt ("LevNo") >= 5)
		{
			locked[3].SetActive(false);
			unlocked[3].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("LevNo") >= 6)
		{
			locked[4].SetActive(false);
			unlocked[4].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("LevNo") >= 7)
		{
			locked[5].SetActive(false);
			unlocked[5].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("LevNo") >= 8)
		{
			locked[6].SetActive(false);
			unlocked[6].SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("LevNo") >= 9)
		{
			locked[7].SetActive(false);
			unlocked[7].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("LevNo") >= 10)
		{
			locked[8].SetActive(false);
			unlocked[8].SetActive(true);
		}
		if (PlayerPrefs.GetInt ("LevNo") >= 11)
		{
			locked[9].SetActive(false);
			unlocked[9].SetActive(true);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LoadLevMenu(int index)
	{
		Application.LoadLevel (index);
	}
}
