/*
 * Shows a popup that closes either after a fixed number of physics steps or on a left-button
 * click. Both paths set PopUpOn to 2 and PlayMenuMusic to 0, then load scene 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelUnlocked1 : MonoBehaviour {



public int closetimer1;
	// Use this for initialization
	void Start () {
		
		PlayerPrefs.SetInt("PopUpOn", 1);
   
	
		
	}

 /// <summary>
 /// Counts physics steps, not frames. The scene loads on the 601st step, about 12 seconds at
 /// Unity's default 0.02 s fixed step.
 /// </summary>
 void FixedUpdate ()
  {
    closetimer1 ++;
  
   if (closetimer1 > 600)
	{
	PlayerPrefs.SetInt("PopUpOn", 2);
	PlayerPrefs.SetInt("PlayMenuMusic", 0);
	SceneManager.LoadScene (3);
	
	}
  }
  void OnMouseDown ()
  {
  
  if ( Input.GetKey ("mouse 0") ){
  
  
  PlayerPrefs.SetInt("PopUpOn", 2);
  PlayerPrefs.SetInt("PlayMenuMusic", 0);
  SceneManager.LoadScene (3);
  
  
  
  }
  }

}
