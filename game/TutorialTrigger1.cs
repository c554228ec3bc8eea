using UnityEngine;

public class TutorialTrigger1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider objecthit){
		
		if(objecthit.gameObject.tag == "Player"){
			PlayerPrefs.SetInt ("TutorialDisplay", 2);
			// Slows to 4% speed rather than 0, so scaled motion keeps creeping forward.
			Time.timeScale = 0.04f;
		}
		
	}
}
