/*
 * Shows either the locked or the unlocked stats button from the StatsLocked key, where 0 shows the
 * locked one and 1 the unlocked one. Start sets the pair before the first frame, and Update keeps
 * it in step every frame. Once Level5Unlocked is 1, Update writes StatsLocked as 1.
 */
using UnityEngine;

public class StatsButtonUnlock1 : MonoBehaviour {

public GameObject statsbuttonlocked1;
public GameObject statsbuttonunlocked1;

	// Use this for initialization
	void Start () {
	
	
	// Values other than 0 or 1 leave both buttons as the scene set them.
	if (PlayerPrefs.GetInt("StatsLocked") == 0)
	{
	statsbuttonlocked1.SetActive(true);
	statsbuttonunlocked1.SetActive(false);
	}
	
	else if (PlayerPrefs.GetInt("StatsLocked") == 1)
	{
	statsbuttonlocked1.SetActive(false);
	statsbuttonunlocked1.SetActive(true);
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	if (PlayerPrefs.GetInt("StatsLocked") == 0)
	{
	statsbuttonlocked1.SetActive(true);
	statsbuttonunlocked1.SetActive(false);
	}
	
	else if (PlayerPrefs.GetInt("StatsLocked") == 1)
	{
	statsbuttonlocked1.SetActive(false);
	statsbuttonunlocked1.SetActive(true);
	}
	
	// This write comes after the toggle above, so the unlocked button appears one frame after
	// Level5Unlocked becomes 1.
	if (PlayerPrefs.GetInt("Level5Unlocked") == 1)PlayerPrefs.SetInt("StatsLocked",1);
	
	}
}
