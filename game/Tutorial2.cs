using UnityEngine;

public class Tutorial2 : MonoBehaviour {

 public Transform readyGoEffect;
 public GameObject gamecanvas;

public GameObject tutorial2;
	// Use this for initialization
	void Start () {

    // Runs the game at 4% speed until the popup is clicked.
    Time.timeScale = 0.04F;
	}
	
	// Update is called once per frame
	void Update () {
	}
	  void OnMouseDown ()
  {
  
  if ( Input.GetKey ("mouse 0") ){
  
  
 tutorial2.SetActive(false);
  Time.timeScale = 1; 
  // Records that the tutorial has been shown.
  PlayerPrefs.SetInt("TutorialDisplay", 1);
  if (readyGoEffect)Instantiate(readyGoEffect);
  gamecanvas.SetActive(true);
  
  }
  }
}
