/*
 * Sells one locked level for 1000 brains. Start sets PopUpOn to 1. When displayunlocknowpopup is
 * invoked, it reads the saved brain count and the LevelToUnlock key. With enough brains, levels 3
 * to 10 also need the previous level's LevelNUnlocked flag to equal 1, while level 2 needs no
 * flag. A purchase saves the new flag, subtracts 1000, hides the menu objects, shows
 * newlevelunlocked1 and sets PopUpOn to 2. A missing prerequisite shows levelcantunlockyetpopup
 * instead, and fewer than 1000 brains shows unlocklevelnowpopup.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelUnlockNowButton1 : MonoBehaviour
{
    /// <summary>
    /// The success path toggles every object except levelcantunlockyetpopup. The prerequisite and
    /// low-brain paths touch only the three popups, so menu1, canvasmenu1 and newlevelunlocked1
    /// matter only for purchases.
    /// </summary>
    public GameObject closelevellockedpopup = default;
    public GameObject unlocklevelnowpopup = default;
    public GameObject levelcantunlockyetpopup = default;
    public GameObject newlevelunlocked1 = default;
    public GameObject menu1 = default;
    public GameObject canvasmenu1 = default;

    public virtual void Start()
    {
        // The purchase and low-brain branches later store 2 here. The missing-prerequisite branch
        // leaves PopUpOn at this 1.
        PlayerPrefs.SetInt("PopUpOn", 1);
    }

    public virtual void Update()
    {

    }
    /// <summary>
    /// LevelToUnlock is read fresh in each block, but nothing in the method changes it, so at most
    /// one block matches and at most one level is bought per call. The blocks are separate ifs, not
    /// an else chain. When brains are sufficient, a LevelToUnlock outside 2 to 10 matches no block,
    /// so nothing is spent and nothing is shown.
    /// </summary>
    public virtual void displayunlocknowpopup()
    {

        // Greater than 999 means at least 1000, the exact price deducted below. With exactly 1000
        // brains, a purchase leaves the count at 0 and never below.
        if (PlayerPrefs.GetInt("TotalZombieBrainsEarned") > 999)
        {
            // Level 2 is the only block with no prerequisite check. It is bought as soon as the
            // brain test passes.
            if (PlayerPrefs.GetInt("LevelToUnlock") == 2)
            {
                closelevellockedpopup.SetActive(false);
                unlocklevelnowpopup.SetActive(false);
                PlayerPrefs.SetInt("Level2Unlocked", 1);
                // Reads the count again and writes it back minus 1000; for example, 1500 brains
                // become 500.
                PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                menu1.SetActive(false);
                canvasmenu1.SetActive(false);
                newlevelunlocked1.SetActive(true);
                // Success stores the same PopUpOn value as the low-brain branch.
                PlayerPrefs.SetInt("PopUpOn", 2);
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 3)
            {
                // A missing key reads as 0 from PlayerPrefs, so a level whose predecessor was
                // never unlocked takes this path. No brains are spent and PopUpOn is not changed.
                if (PlayerPrefs.GetInt("Level2Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                // This check is a separate if after the == 0 case. The flag is not written between
                // the two checks, so at most one of them runs. Any flag value other than 0 or 1
                // matches neither check and the call does nothing.
                if (PlayerPrefs.GetInt("Level2Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level3Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            // Level 4 follows the same pattern, gated on Level3Unlocked. Each block below up to
            // level 10 checks the flag of the level before it, so levels must be bought in order.
            if (PlayerPrefs.GetInt("LevelToUnlock") == 4)
            {
                if (PlayerPrefs.GetInt("Level3Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level3Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level4Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 5)
            {
                if (PlayerPrefs.GetInt("Level4Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level4Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level5Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 6)
            {
                if (PlayerPrefs.GetInt("Level5Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level5Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level6Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 7)
            {
                if (PlayerPrefs.GetInt("Level6Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level6Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level7Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 8)
            {
                if (PlayerPrefs.GetInt("Level7Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level7Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level8Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            if (PlayerPrefs.GetInt("LevelToUnlock") == 9)
            {
                if (PlayerPrefs.GetInt("Level8Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level8Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level9Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

            // Level 10 is the highest level handled. Larger LevelToUnlock values fall through
            // every block without spending brains.
            if (PlayerPrefs.GetInt("LevelToUnlock") == 10)
            {
                if (PlayerPrefs.GetInt("Level9Unlocked") == 0)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    levelcantunlockyetpopup.SetActive(true);
                }
                if (PlayerPrefs.GetInt("Level9Unlocked") == 1)
                {
                    closelevellockedpopup.SetActive(false);
                    unlocklevelnowpopup.SetActive(false);
                    PlayerPrefs.SetInt("Level10Unlocked", 1);
                    PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") - 1000);
                    menu1.SetActive(false);
                    canvasmenu1.SetActive(false);
                    newlevelunlocked1.SetActive(true);
                    PlayerPrefs.SetInt("PopUpOn", 2);
                }
            }

        }
        else
        {
            // This is the low-brain branch, taken with 999 or fewer brains. LevelToUnlock is never
            // read here, and the unlock-now popup is shown whichever level was requested.
            levelcantunlockyetpopup.SetActive(false);
            closelevellockedpopup.SetActive(false);
            unlocklevelnowpopup.SetActive(true);
            PlayerPrefs.SetInt("PopUpOn", 2);
        }
    }
}
