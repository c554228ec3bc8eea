using UnityEngine;

public class MenuMusic1 : MonoBehaviour {

	public GameObject menumusic1;
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Checked every frame; 0, which is also the unset default, plays the music and 1 stops it.
		if (PlayerPrefs.GetInt("PlayMenuMusic")== 0){
		menumusic1.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt("PlayMenuMusic")== 1){
		menumusic1.SetActive(false);
		}
		
	}
}
