/*
 * When invoked, unlockalllevels saves 3 into LevelNStarsEarned for levels 1 through 10, plays
 * buttonsound1 at the world origin and logs a message. It writes only these star counts, not the
 * LevelNUnlocked flags that the purchase scripts set.
 */
using System;
using UnityEngine;

[Serializable]
public class UnlockAllLevelsButton1 : MonoBehaviour
{
    public AudioClip buttonsound1 = default;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        
    }

    public virtual void OnMouseDown()
    {
        
    }
    public virtual void unlockalllevels()
    {
        PlayerPrefs.SetInt("Level1StarsEarned", 3);
        PlayerPrefs.SetInt("Level2StarsEarned", 3);
        PlayerPrefs.SetInt("Level3StarsEarned", 3);
        PlayerPrefs.SetInt("Level4StarsEarned", 3);
        PlayerPrefs.SetInt("Level5StarsEarned", 3);
        PlayerPrefs.SetInt("Level6StarsEarned", 3);
        PlayerPrefs.SetInt("Level7StarsEarned", 3);
        PlayerPrefs.SetInt("Level8StarsEarned", 3);
        PlayerPrefs.SetInt("Level9StarsEarned", 3);
        PlayerPrefs.SetInt("Level10StarsEarned", 3);
        AudioSource.PlayClipAtPoint(buttonsound1,new Vector3(0,0,0));
        Debug.Log("Unlocked All Levels");

    }
}
