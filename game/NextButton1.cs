/*
 * Start hides the skip button and counts starts in the saved AdsCount. At 3 it shows an ad, resets
 * the count to 0 and sets PopUpOn to 1; otherwise it adds 1. When invoked, levelunlocked reads
 * PopupLevelUnlocked. A value of 1 shows levelunlockedpopup1, hides the level objects and sets
 * GameOver to 1. A value of 0 loads scene build index 3.
 */
using UnityEngine.Advertisements;
using System;
using UnityEngine;

[Serializable]
public class NextButton1 : MonoBehaviour
{
    public GameObject levelunlockedpopup1 = default;
    public GameObject levelscenery1 = default;
    public GameObject playervehicle1 = default;
    public GameObject gamecanvas1 = default;
    public GameObject cameraobject1 = default;
    public GameObject skipbutton1 = default;
    public GameObject gamemusic1 = default;
    public int adscount;

    public virtual void Start()
    {
        skipbutton1.SetActive(false);
        // Starting from 0, the first three starts count up to 3. The fourth start finds 3, shows
        // the ad and resets the count, so an ad plays once every four starts.
        if (PlayerPrefs.GetInt("AdsCount") == 3)
        {
            Advertisement.Show();
            PlayerPrefs.SetInt("AdsCount", 0);
            PlayerPrefs.SetInt("PopUpOn", 1);
        }
        else
        {
        // A missing AdsCount key reads as 0, so the first start stores 1.
        adscount = PlayerPrefs.GetInt("AdsCount");
        adscount = adscount + 1;
        PlayerPrefs.SetInt("AdsCount", adscount);
        }
    }
    
    public virtual void Update()
    {
        
        
    }
    public virtual void levelunlocked()
    {
        if (PlayerPrefs.GetInt("PopupLevelUnlocked") == 1)
        {
            levelunlockedpopup1.SetActive(true);
            levelscenery1.SetActive(false);
            playervehicle1.SetActive(false);
            gamecanvas1.SetActive(false);
            cameraobject1.transform.position = new Vector3(0, 100, 0);
            PlayerPrefs.SetInt("GameOver", 1);
            gamemusic1.SetActive(false);
        }
        
        // This is a separate check, not an else. A PopupLevelUnlocked value other than 0 or 1
        // matches neither branch, and the call does nothing.
        if (PlayerPrefs.GetInt("PopupLevelUnlocked") == 0)
        {
            PlayerPrefs.SetInt("PlayMenuMusic", 0);
            Application.LoadLevel(3);
        }
    }
}
