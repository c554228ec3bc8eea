/*
 * Toggles the Sound key between 0, meaning on, and 1, meaning off, when clicked. It applies the
 * new volume through an UpdateSound handshake: a click sets the flag to 2, and the next Update
 * applies the volume and sets it to 1. SoundButton2 then sees 1, refreshes its label and clears
 * the flag to 0.
 */
using UnityEngine;

public class SoundButton1 : MonoBehaviour {

	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	if (PlayerPrefs.GetInt("UpdateSound") == 2)
	{
	// For example, after a click turns Sound from 0 to 1, this frame sets the volume to 0.
	if (PlayerPrefs.GetInt("Sound") == 0)           
	{               
	AudioListener.volume= 1;   
	}          
	else if (PlayerPrefs.GetInt("Sound") == 1)          
	{              
	AudioListener.volume= 0;             
	}   
	
	// Handing the flag on as 1 lets SoundButton2 refresh its label.
	PlayerPrefs.SetInt("UpdateSound", 1);
	}
	}
	
	void OnMouseDown ()
  {
  if (PlayerPrefs.GetInt("Sound") == 0)           
    {               
    PlayerPrefs.SetInt("Sound", 1);
    // The next Update sets the volume again from the new Sound value, so this write only lasts
    // until then.
    AudioListener.volume= 1;   
    PlayerPrefs.SetInt("UpdateSound", 2);
    }          
    else if (PlayerPrefs.GetInt("Sound") == 1)          
    {              
    PlayerPrefs.SetInt("Sound", 0);
    AudioListener.volume= 0;             
    PlayerPrefs.SetInt("UpdateSound", 2);
    }
    }
}
