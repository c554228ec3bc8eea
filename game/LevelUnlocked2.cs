/*
 * Closes a popup after a fixed number of physics steps or on any click, by hiding
 * levellockedpopup1 and showing menu1 and canvasmenu1. PopUpOn is set to 1 on start and to 2 on
 * close.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelUnlocked2 : MonoBehaviour {



public int closetimer1;

public GameObject menu1;
public GameObject canvasmenu1;
public GameObject levellockedpopup1;
	// Use this for initialization
	void Start () {
		
		PlayerPrefs.SetInt("PopUpOn", 1);
   
	
		
	}

 void FixedUpdate ()
  {
    closetimer1 ++;
  
   if (closetimer1 > 600)
	{
	
	levellockedpopup1.SetActive(false);
	menu1.SetActive(true);
	canvasmenu1.SetActive(true);
	
	PlayerPrefs.SetInt("PopUpOn", 2);
	// Resetting the counter restarts the 601-step cycle, so the close runs again every 601 steps
	// for as long as this component keeps receiving FixedUpdate.
	closetimer1 = 0;

	
	}
  }
  void OnMouseDown ()
  {
  
  levellockedpopup1.SetActive(false);
  menu1.SetActive(true);
  
  canvasmenu1.SetActive(true);
  PlayerPrefs.SetInt("PopUpOn", 2);
  // Resets the timer so that a later timed close starts counting from this click.
  closetimer1 = 0;
  
  
  }

}
