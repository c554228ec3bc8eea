using UnityEngine;

public class Tutorial1 : MonoBehaviour {
public GameObject zombiehand1;
 
public GameObject text1;

	// Use this for initialization
	void Start () {

    // Runs the game at 4% speed while the tutorial is shown.
    Time.timeScale = 0.04F;
	}
	
	// Update is called once per frame
	void Update () {
	}
	  void OnMouseDown ()
  {
  
  if ( Input.GetKey ("mouse 0") ){
  
  
  zombiehand1.active=false;
   text1.active=false;
  // Restores normal speed once the tutorial is closed.
  Time.timeScale = 1; 
  
  }
  }
}
