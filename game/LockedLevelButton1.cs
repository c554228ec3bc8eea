using System;
using UnityEngine;

/// <summary>
/// Sits on a level's lock icon. Clicking stores that level as the one LevelUnlockNowButton1
/// unlocks and opens the level-locked popup.
/// </summary>
[Serializable]
public class LockedLevelButton1 : MonoBehaviour
{
    public int level;
    public GameObject levellockedpopup1 = default;

    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("LevelToUnlock", level);
            levellockedpopup1.SetActive(true);
        }
    }
}
