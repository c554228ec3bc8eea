using UnityEngine;

public class Lighting1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
// Values other than 0 or 1 leave the current quality level unchanged.
if (PlayerPrefs.GetInt("RealTimeLighting") == 1)
QualitySettings.SetQualityLevel(1,true);
else if (PlayerPrefs.GetInt("RealTimeLighting") == 0) QualitySettings.SetQualityLevel(6,true);		
	}
}
