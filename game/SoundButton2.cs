/*
 * Shows "Sound Is On" or "Sound Is Off" on a UI text and sets the global volume from the Sound
 * key, where 0 means on. Start applies the stored setting at once. Update reacts only while
 * UpdateSound is 1 and then clears it to 0, so the label and volume change once per request.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundButton2 : MonoBehaviour {

	public Text soundbutton;

	// Use this for initialization
	void Start () {
	
	if (PlayerPrefs.GetInt("Sound") == 0)           
	{               
	
    soundbutton.text = "Sound Is On";  
		AudioListener.volume= 1;
		// Setting the flag to 1 makes this component's first Update repeat the refresh and then
		// clear the flag.
		PlayerPrefs.SetInt("UpdateSound", 1);
		
		   
	}          
	else if (PlayerPrefs.GetInt("Sound") == 1)          
	{              
	soundbutton.text = "Sound Is Off"; 
		AudioListener.volume= 0; 
			PlayerPrefs.SetInt("UpdateSound", 1);
		            
	}
	}
	
	// Update is called once per frame
	void Update () {
	if (PlayerPrefs.GetInt("UpdateSound") == 1)
	{
	if (PlayerPrefs.GetInt("Sound") == 0)           
	{               
	soundbutton.text = "Sound Is On";  
		AudioListener.volume= 1;   
	}          
	else if (PlayerPrefs.GetInt("Sound") == 1)          
	{              
	soundbutton.text = "Sound Is Off";  
		AudioListener.volume= 0;             
	}
	
	// Clearing the flag stops the refresh until the flag is set to 1 again.
	PlayerPrefs.SetInt("UpdateSound", 0);
	}
	}
}
