using UnityEngine;

public class MoreGamesButton1 : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {

		PlayerPrefs.SetInt ("PopUpOn", 0);

	}

	public void Moregamesbutton1(){
	
		// The store page opens only while PopUpOn is 0, which Update writes every frame.
		if (PlayerPrefs.GetInt("PopUpOn")== 0){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Total+Pixel+Games+Studio");
		}
	}	

	
}
