/*
 * Drives the level select screen from saved progress. Start sums the ten per-level star counts
 * stored in PlayerPrefs, shows the total, and caches each count in a field. It then persists an
 * unlock flag for every level whose threshold the total exceeds, and hides the lock object and
 * shows the number object of each level whose flag is 1. Finally it activates star icons from the
 * cached counts. Update repeats the flag and icon passes every frame, re-reading the unlock keys
 * but not the star counts. The lock pass must run before the icon pass, because a zero-star icon
 * depends on whether its level's lock object is still active.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class AmountOfStars1 : MonoBehaviour
{
	/// <summary>
	/// Receives the summed star total as text, once in Start.
	/// </summary>
	public Text starsearnedtext;
		
	/// <summary>
	/// Per-level star icons. stars0 is shown for a zero count, and stars1 to stars3 are activated
	/// cumulatively, so a count of 2 turns on stars1 and stars2. Nothing in this class deactivates
	/// stars1 to stars3 once shown.
	/// </summary>
	public GameObject level1stars0;
	public GameObject level1stars1;
	public GameObject level1stars2;
	public GameObject level1stars3;
	/// <summary>
	/// Levels 2 to 10 use the same four icon fields as level 1, plus one lock object each.
	/// </summary>
	public GameObject level2stars0;
	public GameObject level2stars1;
	public GameObject level2stars2;
	public GameObject level2stars3;
	/// <summary>
	/// Lock object for level 2, and likewise for levels 3 to 10. It is deactivated once the level
	/// unlocks, and its active state decides whether a zero-star level shows its stars0 icon.
	/// </summary>
	public GameObject level2unlocked;
	public GameObject level3stars0;
	public GameObject level3stars1;
	public GameObject level3stars2;
	public GameObject level3stars3;
	public GameObject level3unlocked;
	public GameObject level4stars0;
	public GameObject level4stars1;
	public GameObject level4stars2;
	public GameObject level4stars3;
	public GameObject level4unlocked;
	public GameObject level5stars0;
	public GameObject level5stars1;
	public GameObject level5stars2;
	public GameObject level5stars3;
	public GameObject level5unlocked;
	public GameObject level6stars0;
	public GameObject level6stars1;
	public GameObject level6stars2;
	public GameObject level6stars3;
	public GameObject level6unlocked;
	public GameObject level7stars0;
	public GameObject level7stars1;
	public GameObject level7stars2;
	public GameObject level7stars3;
	public GameObject level7unlocked;
	public GameObject level8stars0;
	public GameObject level8stars1;
	public GameObject level8stars2;
	public GameObject level8stars3;
	public GameObject level8unlocked;
	public GameObject level9stars0;
	public GameObject level9stars1;
	public GameObject level9stars2;
	public GameObject level9stars3;
	public GameObject level9unlocked;
	public GameObject level10stars0;
	public GameObject level10stars1;
	public GameObject level10stars2;
	public GameObject level10stars3;
	public GameObject level10unlocked;
	/// <summary>
	/// Sum of all ten saved counts, filled once in Start and compared there against the unlock
	/// thresholds.
	/// </summary>
	public int totalstarsearned;
	/// <summary>
	/// Cached copies of each LevelNStarsEarned key, read once in Start. Update uses these cached
	/// values, so a count changed in PlayerPrefs while the scene runs is not reflected until Start
	/// runs again.
	/// </summary>
	public int level1starsearned;
	public int level2starsearned;
	public int level3starsearned;
	public int level4starsearned;
	public int level5starsearned;
	public int level6starsearned;
	public int level7starsearned;
	public int level8starsearned;
	public int level9starsearned;
	public int level10starsearned;
	public int buttontimer1;
	/// <summary>
	/// Number objects for levels 2 to 10, activated when the matching LevelNUnlocked key is 1.
	/// Level 1 has no such field.
	/// </summary>
	public GameObject levelnumber2;
	public GameObject levelnumber3;
	public GameObject levelnumber4;
	public GameObject levelnumber5;
	public GameObject levelnumber6;
	public GameObject levelnumber7;
	public GameObject levelnumber8;
	public GameObject levelnumber9;
	public GameObject levelnumber10;
	
	public virtual void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no saved progress
		// the text shows 0.
		starsearnedtext.text = (PlayerPrefs.GetInt("Level1StarsEarned") + PlayerPrefs.GetInt("Level2StarsEarned") + PlayerPrefs.GetInt("Level3StarsEarned") + PlayerPrefs.GetInt("Level4StarsEarned") + PlayerPrefs.GetInt("Level5StarsEarned") + PlayerPrefs.GetInt("Level6StarsEarned") + PlayerPrefs.GetInt("Level7StarsEarned") + PlayerPrefs.GetInt("Level8StarsEarned") + PlayerPrefs.GetInt("Level9StarsEarned") + PlayerPrefs.GetInt("Level10StarsEarned")).ToString();
		// Same sum as the displayed text, kept as a number for the threshold checks below.
		totalstarsearned = PlayerPrefs.GetInt("Level1StarsEarned") + PlayerPrefs.GetInt("Level2StarsEarned") + PlayerPrefs.GetInt("Level3StarsEarned") + PlayerPrefs.GetInt("Level4StarsEarned") + PlayerPrefs.GetInt("Level5StarsEarned") + PlayerPrefs.GetInt("Level6StarsEarned") + PlayerPrefs.GetInt("Level7StarsEarned") + PlayerPrefs.GetInt("Level8StarsEarned") + PlayerPrefs.GetInt("Level9StarsEarned") + PlayerPrefs.GetInt("Level10StarsEarned");
		// These cached counts drive the icon pass both here and in every Update.
		level1starsearned = PlayerPrefs.GetInt("Level1StarsEarned");
		level2starsearned = PlayerPrefs.GetInt("Level2StarsEarned");
		level3starsearned = PlayerPrefs.GetInt("Level3StarsEarned");
		level4starsearned = PlayerPrefs.GetInt("Level4StarsEarned");
		level5starsearned = PlayerPrefs.GetInt("Level5StarsEarned");
		level6starsearned = PlayerPrefs.GetInt("Level6StarsEarned");
		level7starsearned = PlayerPrefs.GetInt("Level7StarsEarned");
		level8starsearned = PlayerPrefs.GetInt("Level8StarsEarned");
		level9starsearned = PlayerPrefs.GetInt("Level9StarsEarned");
		level10starsearned = PlayerPrefs.GetInt("Level10StarsEarned");
		buttontimer1 = 0;
		// Each threshold uses a strict greater-than, so level 2 needs at least 2 stars. Unlocks
		// are written to PlayerPrefs and never cleared here, so a level stays unlocked even if the
		// total later drops.
		if(totalstarsearned > 1)
		{
			level2unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level2Unlocked", 1);
		}
		// Level 3 needs 5 or more stars. A total of 5 unlocks levels 2 and 3 but not level 4,
		// which needs 7.
		if(totalstarsearned > 4)
		{
			level3unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level3Unlocked", 1);
		}
		// Level 4 needs at least 7 stars.
		if(totalstarsearned > 6)
		{
			level4unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level4Unlocked", 1);
		}
		// Level 5 needs at least 10, so a total of 10 unlocks levels 2 to 5.
		if(totalstarsearned > 9)
		{
			level5unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level5Unlocked", 1);
		}
		// Level 6 needs at least 12.
		if(totalstarsearned > 11)
		{
			level6unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level6Unlocked", 1);
		}
		// Level 7 needs at least 16.
		if(totalstarsearned > 15)
		{
			level7unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level7Unlocked", 1);
		}
		// Level 8 needs at least 20.
		if(totalstarsearned > 19)
		{
			level8unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level8Unlocked", 1);
		}
		// Level 9 needs at least 23.
		if(totalstarsearned > 22)
		{
			level9unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level9Unlocked", 1);
		}
		// Level 10 needs at least 27.
		if(totalstarsearned > 26)
		{
			level10unlocked.gameObject.SetActive(false);
			PlayerPrefs.SetInt("Level10Unlocked", 1);
		}
		// This pass reads the saved flags rather than the total. Any LevelNUnlocked already at 1,
		// whether written just above or earlier, opens that level by hiding its lock object and
		// activating its number.
		if(PlayerPrefs.GetInt("Level2Unlocked") == 1)
		{
			level2unlocked.gameObject.SetActive(false);
			levelnumber2.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level3Unlocked") == 1)
		{
			level3unlocked.gameObject.SetActive(false);
			levelnumber3.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level4Unlocked") == 1)
		{
			level4unlocked.gameObject.SetActive(false);
			levelnumber4.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level5Unlocked") == 1)
		{
			level5unlocked.gameObject.SetActive(false);
			levelnumber5.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level6Unlocked") == 1)
		{
			level6unlocked.gameObject.SetActive(false);
			levelnumber6.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level7Unlocked") == 1)
		{
			level7unlocked.gameObject.SetActive(false);
			levelnumber7.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level8Unlocked") == 1)
		{
			level8unlocked.gameObject.SetActive(false);
			levelnumber8.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level9Unlocked") == 1)
		{
			level9unlocked.gameObject.SetActive(false);
			levelnumber9.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level10Unlocked") == 1)
		{
			level10unlocked.gameObject.SetActive(false);
			levelnumber10.gameObject.SetActive(true);
		}
		// Level 1 has no lock object, so its zero-star icon is shown unconditionally. Counts above
		// 3 still show three icons, and a negative count activates none.
		if(level1starsearned == 0)
			level1stars0.gameObject.SetActive(true);
		if(level1starsearned > 0)
			level1stars1.gameObject.SetActive(true);
		if(level1starsearned > 1)
			level1stars2.gameObject.SetActive(true);
		if(level1starsearned > 2)
			level1stars3.gameObject.SetActive(true);
		// The else-if binds to the inner if, so both branches act only when the count is zero. A
		// still-active lock object keeps stars0 hidden; otherwise stars0 is shown. This reads the
		// state left by the unlock pass above, which is why that pass runs first.
		if(level2starsearned == 0)
			if(level2unlocked.gameObject.active)
				 level2stars0.gameObject.SetActive(false);
			else if(!level2unlocked.gameObject.active)
				level2stars0.gameObject.SetActive(true);

		// A count of 3 satisfies all three checks below and activates stars1, stars2 and stars3
		// together.
		if(level2starsearned > 0)
			level2stars1.gameObject.SetActive(true);
		if(level2starsearned > 1)
			level2stars2.gameObject.SetActive(true);
		if(level2starsearned > 2)
			level2stars3.gameObject.SetActive(true);
		// Levels 3 to 10 repeat the level 2 pattern with their own fields.
		if(level3starsearned == 0)
			if(level3unlocked.gameObject.active)
				 level3stars0.gameObject.SetActive(false);
			else if(!level3unlocked.gameObject.active)
				level3stars0.gameObject.SetActive(true);

		if(level3starsearned > 0)
			level3stars1.gameObject.SetActive(true);
		if(level3starsearned > 1)
			level3stars2.gameObject.SetActive(true);
		if(level3starsearned > 2)
			level3stars3.gameObject.SetActive(true);
		if(level4starsearned == 0)
			if(level4unlocked.gameObject.active)
				 level4stars0.gameObject.SetActive(false);
			else if(!level4unlocked.gameObject.active)
				level4stars0.gameObject.SetActive(true);

		if(level4starsearned > 0)
			level4stars1.gameObject.SetActive(true);
		if(level4starsearned > 1)
			level4stars2.gameObject.SetActive(true);
		if(level4starsearned > 2)
			level4stars3.gameObject.SetActive(true);
		if(level5starsearned == 0)
			if(level5unlocked.gameObject.active)
				 level5stars0.gameObject.SetActive(false);
			else if(!level5unlocked.gameObject.active)
				level5stars0.gameObject.SetActive(true);

		if(level5starsearned > 0)
			level5stars1.gameObject.SetActive(true);
		if(level5starsearned > 1)
			level5stars2.gameObject.SetActive(true);
		if(level5starsearned > 2)
			level5stars3.gameObject.SetActive(true);
		if(level6starsearned == 0)
			if(level6unlocked.gameObject.active)
				 level6stars0.gameObject.SetActive(false);
			else if(!level6unlocked.gameObject.active)
				level6stars0.gameObject.SetActive(true);

		if(level6starsearned > 0)
			level6stars1.gameObject.SetActive(true);
		if(level6starsearned > 1)
			level6stars2.gameObject.SetActive(true);
		if(level6starsearned > 2)
			level6stars3.gameObject.SetActive(true);
		if(level7starsearned == 0)
			if(level7unlocked.gameObject.active)
				 level7stars0.gameObject.SetActive(false);
			else if(!level7unlocked.gameObject.active)
				level7stars0.gameObject.SetActive(true);

		if(level7starsearned > 0)
			level7stars1.gameObject.SetActive(true);
		if(level7starsearned > 1)
			level7stars2.gameObject.SetActive(true);
		if(level7starsearned > 2)
			level7stars3.gameObject.SetActive(true);
		if(level8starsearned == 0)
			if(level8unlocked.gameObject.active)
				 level8stars0.gameObject.SetActive(false);
			else if(!level8unlocked.gameObject.active)
				level8stars0.gameObject.SetActive(true);

		if(level8starsearned > 0)
			level8stars1.gameObject.SetActive(true);
		if(level8starsearned > 1)
			level8stars2.gameObject.SetActive(true);
		if(level8starsearned > 2)
			level8stars3.gameObject.SetActive(true);
		if(level9starsearned == 0)
			if(level9unlocked.gameObject.active)
				 level9stars0.gameObject.SetActive(false);
			else if(!level9unlocked.gameObject.active)
				level9stars0.gameObject.SetActive(true);

		if(level9starsearned > 0)
			level9stars1.gameObject.SetActive(true);
		if(level9starsearned > 1)
			level9stars2.gameObject.SetActive(true);
		if(level9starsearned > 2)
			level9stars3.gameObject.SetActive(true);
		if(level10starsearned == 0)
			if(level10unlocked.gameObject.active)
				 level10stars0.gameObject.SetActive(false);
			else if(!level10unlocked.gameObject.active)
				level10stars0.gameObject.SetActive(true);

		if(level10starsearned > 0)
			level10stars1.gameObject.SetActive(true);
		if(level10starsearned > 1)
			level10stars2.gameObject.SetActive(true);
		if(level10starsearned > 2)
			level10stars3.gameObject.SetActive(true);
		// Incremented once per Start call of this component and saved under AdsCount.
		PlayerPrefs.SetInt("AdsCount", PlayerPrefs.GetInt("AdsCount") + 1);
	}

	/// <summary>
	/// Runs every frame. Unlike Start, it neither re-sums stars nor applies thresholds; it only
	/// reapplies the saved flags and the cached counts. A flag set to 1 while the screen is open
	/// therefore shows up on the next frame.
	/// </summary>
	public virtual void Update()
	{
		// The all-levels flag hides every lock object, but it writes no per-level key and
		// activates no level number object. Those still follow the per-level checks below.
		if(PlayerPrefs.GetInt("UnlockedAllLevels") == 1)
		{
			level2unlocked.gameObject.SetActive(false);
			level3unlocked.gameObject.SetActive(false);
			level4unlocked.gameObject.SetActive(false);
			level5unlocked.gameObject.SetActive(false);
			level6unlocked.gameObject.SetActive(false);
			level7unlocked.gameObject.SetActive(false);
			level8unlocked.gameObject.SetActive(false);
			level9unlocked.gameObject.SetActive(false);
			level10unlocked.gameObject.SetActive(false);
		}
		// Each per-level key is looked up in PlayerPrefs again on every frame.
		if(PlayerPrefs.GetInt("Level2Unlocked") == 1)
		{
			level2unlocked.gameObject.SetActive(false);
			levelnumber2.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level3Unlocked") == 1)
		{
			level3unlocked.gameObject.SetActive(false);
			levelnumber3.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level4Unlocked") == 1)
		{
			level4unlocked.gameObject.SetActive(false);
			levelnumber4.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level5Unlocked") == 1)
		{
			level5unlocked.gameObject.SetActive(false);
			levelnumber5.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level6Unlocked") == 1)
		{
			level6unlocked.gameObject.SetActive(false);
			levelnumber6.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level7Unlocked") == 1)
		{
			level7unlocked.gameObject.SetActive(false);
			levelnumber7.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level8Unlocked") == 1)
		{
			level8unlocked.gameObject.SetActive(false);
			levelnumber8.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level9Unlocked") == 1)
		{
			level9unlocked.gameObject.SetActive(false);
			levelnumber9.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level10Unlocked") == 1)
		{
			level10unlocked.gameObject.SetActive(false);
			levelnumber10.gameObject.SetActive(true);
		}
		// The icon checks only ever activate, so repeating them each frame leaves already-shown
		// icons on.
		if(level1starsearned == 0)
			level1stars0.gameObject.SetActive(true);
		if(level1starsearned > 0)
			level1stars1.gameObject.SetActive(true);
		if(level1starsearned > 1)
			level1stars2.gameObject.SetActive(true);
		if(level1starsearned > 2)
			level1stars3.gameObject.SetActive(true);
		// A zero-star level's stars0 switches on in the same frame its lock object is hidden,
		// including when the all-levels flag hid it above.
		if(level2starsearned == 0)
			if(level2unlocked.gameObject.active)
				 level2stars0.gameObject.SetActive(false);
			else if(!level2unlocked.gameObject.active)
				level2stars0.gameObject.SetActive(true);

		if(level2starsearned > 0)
			level2stars1.gameObject.SetActive(true);
		if(level2starsearned > 1)
			level2stars2.gameObject.SetActive(true);
		if(level2starsearned > 2)
			level2stars3.gameObject.SetActive(true);
		if(level3starsearned == 0)
			if(level3unlocked.gameObject.active)
				 level3stars0.gameObject.SetActive(false);
			else if(!level3unlocked.gameObject.active)
				level3stars0.gameObject.SetActive(true);

		if(level3starsearned > 0)
			level3stars1.gameObject.SetActive(true);
		if(level3starsearned > 1)
			level3stars2.gameObject.SetActive(true);
		if(level3starsearned > 2)
			level3stars3.gameObject.SetActive(true);
		if(level4starsearned == 0)
			if(level4unlocked.gameObject.active)
				 level4stars0.gameObject.SetActive(false);
			else if(!level4unlocked.gameObject.active)
				level4stars0.gameObject.SetActive(true);

		if(level4starsearned > 0)
			level4stars1.gameObject.SetActive(true);
		if(level4starsearned > 1)
			level4stars2.gameObject.SetActive(true);
		if(level4starsearned > 2)
			level4stars3.gameObject.SetActive(true);
		if(level5starsearned == 0)
			if(level5unlocked.gameObject.active)
				 level5stars0.gameObject.SetActive(false);
			else if(!level5unlocked.gameObject.active)
				level5stars0.gameObject.SetActive(true);

		if(level5starsearned > 0)
			level5stars1.gameObject.SetActive(true);
		if(level5starsearned > 1)
			level5stars2.gameObject.SetActive(true);
		if(level5starsearned > 2)
			level5stars3.gameObject.SetActive(true);
		if(level6starsearned == 0)
			if(level6unlocked.gameObject.active)
				 level6stars0.gameObject.SetActive(false);
			else if(!level6unlocked.gameObject.active)
				level6stars0.gameObject.SetActive(true);

		if(level6starsearned > 0)
			level6stars1.gameObject.SetActive(true);
		if(level6starsearned > 1)
			level6stars2.gameObject.SetActive(true);
		if(level6starsearned > 2)
			level6stars3.gameObject.SetActive(true);
		if(level7starsearned == 0)
			if(level7unlocked.gameObject.active)
				 level7stars0.gameObject.SetActive(false);
			else if(!level7unlocked.gameObject.active)
				level7stars0.gameObject.SetActive(true);

		if(level7starsearned > 0)
			level7stars1.gameObject.SetActive(true);
		if(level7starsearned > 1)
			level7stars2.gameObject.SetActive(true);
		if(level7starsearned > 2)
			level7stars3.gameObject.SetActive(true);
		if(level8starsearned == 0)
			if(level8unlocked.gameObject.active)
				 level8stars0.gameObject.SetActive(false);
			else if(!level8unlocked.gameObject.active)
				level8stars0.gameObject.SetActive(true);

		if(level8starsearned > 0)
			level8stars1.gameObject.SetActive(true);
		if(level8starsearned > 1)
			level8stars2.gameObject.SetActive(true);
		if(level8starsearned > 2)
			level8stars3.gameObject.SetActive(true);
		if(level9starsearned == 0)
			if(level9unlocked.gameObject.active)
				 level9stars0.gameObject.SetActive(false);
			else if(!level9unlocked.gameObject.active)
				level9stars0.gameObject.SetActive(true);

		if(level9starsearned > 0)
			level9stars1.gameObject.SetActive(true);
		if(level9starsearned > 1)
			level9stars2.gameObject.SetActive(true);
		if(level9starsearned > 2)
			level9stars3.gameObject.SetActive(true);
		if(level10starsearned == 0)
			if(level10unlocked.gameObject.active)
				 level10stars0.gameObject.SetActive(false);
			else if(!level10unlocked.gameObject.active)
				level10stars0.gameObject.SetActive(true);

		if(level10starsearned > 0)
			level10stars1.gameObject.SetActive(true);
		if(level10starsearned > 1)
			level10stars2.gameObject.SetActive(true);
		if(level10starsearned > 2)
			level10stars3.gameObject.SetActive(true);
	}
}
