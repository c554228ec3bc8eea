/*
 * Sells every level from 2 to 10 for 10000 brains. Start sets PopUpOn to 1. When invoked,
 * unlockalllevels checks the saved count. With enough brains it pays, writes 1 to Level2Unlocked
 * through Level10Unlocked and hides closeunlockallpopup. Otherwise it hides that object and shows
 * unlockallpopup. Both paths store PopUpOn 2 and play buttonsound1.
 */
using System;
using UnityEngine;

[Serializable]
public class UnlockAllLevelsNowButton1 : MonoBehaviour
{
    public GameObject closeunlockallpopup = default;
    public GameObject unlockallpopup = default;
    public AudioClip buttonsound1 = default;

    public virtual void Start()
    {
        PlayerPrefs.SetInt("PopUpOn", 1);
    }

    public virtual void Update()
    {
        
    }
    
    public virtual void unlockalllevels()
    {
        // Greater than 9999 means at least 10000. With 12000 brains the count drops to 2000.
        // Levels that were already unlocked are set to 1 again, and the full price is still
        // charged.
        if (PlayerPrefs.GetInt("TotalZombieBrainsEarned") > 9999)
        {
            closeunlockallpopup.SetActive(false);
            PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 10000);
            PlayerPrefs.SetInt("Level2Unlocked", 1);
            PlayerPrefs.SetInt("Level3Unlocked", 1);
            PlayerPrefs.SetInt("Level4Unlocked", 1);
            PlayerPrefs.SetInt("Level5Unlocked", 1);
            PlayerPrefs.SetInt("Level6Unlocked", 1);
            PlayerPrefs.SetInt("Level7Unlocked", 1);
            PlayerPrefs.SetInt("Level8Unlocked", 1);
            PlayerPrefs.SetInt("Level9Unlocked", 1);
            PlayerPrefs.SetInt("Level10Unlocked", 1);
            PlayerPrefs.SetInt("PopUpOn", 2);
            AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
        }
        else
        {
            // Below 10000 brains, no count or flag changes; only the popups swap.
            closeunlockallpopup.SetActive(false);
            unlockallpopup.SetActive(true);
            PlayerPrefs.SetInt("PopUpOn", 2);
            AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
        }
    }
}
