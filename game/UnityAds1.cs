/*
 * Starts Unity Ads, disables multi-touch and applies the stored sound volume. It then waits until
 * ads are ready and shows one on every fifth run, using the AdsCount key as a counter that
 * persists across runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class UnityAds1 : MonoBehaviour 
{
public int adscount;

public string gameId;


/// <summary>
/// Unity runs a Start that returns IEnumerator as a coroutine, so the wait below does not block the
/// frame.
/// </summary>
public IEnumerator Start () 
	{
		 Advertisement.Initialize (gameId, true);
		 Input.multiTouchEnabled = false;
		 
         // Applies the stored sound setting, with 0 meaning on, before waiting for ads, which may
         // never become ready offline.
         if (PlayerPrefs.GetInt("Sound") == 0)           
	{               
	AudioListener.volume= 1;   
	}          
	else if (PlayerPrefs.GetInt("Sound") == 1)          
	{              
	AudioListener.volume= 0;             
	}
		// Checks every half second, and stops only once ads are both initialized and ready.
		while (!Advertisement.isInitialized || !Advertisement.IsReady())
                yield return new WaitForSeconds(0.5f);
                
                // Starting from 0, runs one to four raise AdsCount to 1, 2, 3 and 4. The fifth run
                // finds 4, shows an ad, resets the count to 0 and sets PopUpOn to 1.
                if (PlayerPrefs.GetInt("AdsCount") > 3)
                {
                Advertisement.Show();
                PlayerPrefs.SetInt("AdsCount", 0);
                PlayerPrefs.SetInt("PopUpOn", 1);
                
                }
                
                else
                {
                		adscount = PlayerPrefs.GetInt("AdsCount");
                adscount ++;
                PlayerPrefs.SetInt("AdsCount", adscount);
                }
                
   
	
	}
	


  // Update is called once per frame
	void Update () 
	{

	}
	
	  
	  
	
	 
}
