/*
 * Checks the level select screen against values stored in PlayerPrefs. Stored stars decide which
 * level locks hide, and the checks find each threshold exactly. Levels can also be opened by a
 * purchase, by spending brains on one level, or by spending ten thousand brains on every level.
 * Each test starts from the stored keys it sets itself. It runs frames through EngineHost so that
 * the scripts' start and update code runs before the assertions.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>The level select (scene 3): stars and locks, picking a level, and unlocking levels with brains.</summary>
	public class LevelSelectTests : EngineTest
	{
		[Fact]
		public void StoredStarsOpenTheLevelsPastTheirThresholds()
		{
			// Three levels' stars add up to 8, which the stars text is expected to show. Eight
			// passes the thresholds of levels 2 to 4 (2, 5 and 7) but not level 5's 10.
			Stars(3, 3, 2);
			var stars = Scenes.LevelSelect();
			EngineHost.Frame();
			Assert.Equal("8", stars.starsearnedtext.text);
			// An open level hides its lock, shows its number and stores its own unlock flag.
			foreach (var n in new[] { 2, 3, 4 })
			{
				Assert.False(stars.Field($"level{n}unlocked").activeSelf);
				Assert.True(stars.Field($"levelnumber{n}").activeSelf);
				Assert.Equal(1, PlayerPrefs.GetInt($"Level{n}Unlocked"));
			}
			Assert.True(stars.level5unlocked.activeSelf);
			Assert.False(stars.levelnumber5.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Level5Unlocked"));
			// The star badges follow each level's stored count, and a level with none shows the
			// zero badge only if it is open. Level 4 is open and shows it; level 5 is locked and
			// does not.
			Assert.True(stars.level1stars3.activeSelf);
			Assert.True(stars.level3stars2.activeSelf);
			Assert.False(stars.level3stars3.activeSelf);
			Assert.True(stars.level4stars0.activeSelf);
			Assert.False(stars.level5stars0.activeSelf);
			// A visit to the level select is expected to leave AdsCount at 1.
			Assert.Equal(1, PlayerPrefs.GetInt("AdsCount"));
		}

		[Fact]
		public void EachThresholdIsStrictAndAnUnlockOutlivesTheStars()
		{
			// These are the total stars that levels 2 to 10 need, in order. For level 4 the needed
			// value is 7: six stars keep its lock and seven hide it.
			int[] needed = { 2, 5, 7, 10, 12, 16, 20, 23, 27 };
			for (int level = 2; level <= 10; level++)
			{
				// Each level starts from cleared prefs, so only the stars set here count.
				Scenes.Reset();
				Stars(needed[level - 2] - 1);
				var stars = Scenes.LevelSelect();
				EngineHost.Frame();
				Assert.True(stars.Field($"level{level}unlocked").activeSelf);
				// Raising level 1's stored stars to exactly the threshold and reloading the scene
				// must hide the lock, so the rule is "at least", not "more than".
				PlayerPrefs.SetInt("Level1StarsEarned", needed[level - 2]);
				stars = Scenes.LevelSelect();
				EngineHost.Frame();
				Assert.False(stars.Field($"level{level}unlocked").activeSelf);
			}
			// A stored unlock flag with no stars still opens that level and shows its zero-star
			// badge. It opens nothing else, so level 6 stays locked.
			Scenes.Reset();
			PlayerPrefs.SetInt("Level7Unlocked", 1);
			var kept = Scenes.LevelSelect();
			EngineHost.Frame();
			Assert.False(kept.level7unlocked.activeSelf);
			Assert.True(kept.level7stars0.activeSelf);
			Assert.True(kept.level6unlocked.activeSelf);
		}

		[Fact]
		public void AllLevelsBoughtHideEveryLockAndLevelFiveOpensTheStats()
		{
			var stars = Scenes.LevelSelect();
			// The stats button sits in the level select, and its locked face shows until level 5
			// is opened.
			var stats = GameObject.Find("StatsButton").GetComponent<StatsButtonUnlock1>();
			EngineHost.Frame();
			Assert.True(stats.statsbuttonlocked1.activeSelf);
			// The all-levels purchase stores UnlockedAllLevels and hides every lock from 2 to 10
			// (Range(2, 9) yields 2 through 10). Level 5's number stays hidden because its own
			// flag is still unset.
			Scenes.Make("Purchase").AddComponent<BuyAllLevels1>();
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedAllLevels"));
			Assert.All(Enumerable.Range(2, 9), n => Assert.False(stars.Field($"level{n}unlocked").activeSelf));
			Assert.False(stars.levelnumber5.activeSelf);
			// Setting the flag mid-scene takes effect within two frames, which shows that the
			// number and the stats button poll it every frame.
			PlayerPrefs.SetInt("Level5Unlocked", 1);
			EngineHost.Frames(2);
			Assert.True(stars.levelnumber5.activeSelf);
			Assert.False(stats.statsbuttonlocked1.activeSelf);
			Assert.True(stats.statsbuttonunlocked1.activeSelf);
		}

		[Fact]
		public void EachSelectButtonStoresItsLevelAndLoadsItsScene()
		{
			// The select buttons are indexed 0 to 9 for levels 1 to 10. Level n loads build index
			// 3 + n, so level 4 loads scene 7, named "Level4".
			for (int n = 1; n <= 10; n++)
			{
				Scenes.Reset();
				var button = Scenes.Make("Button");
				button.AddComponent(Scenes.SelectButtons[n - 1]);
				EngineHost.Frame();
				// A right click must change nothing: no level is stored and scene 0 stays loaded.
				EngineHost.Click(button, leftButton: false);
				EngineHost.Frame();
				Assert.Equal(0, PlayerPrefs.GetInt("ActiveLevel"));
				Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
				EngineHost.Click(button);
				EngineHost.Frame();
				Assert.Equal(n, PlayerPrefs.GetInt("ActiveLevel"));
				Assert.Equal(3 + n, SceneManager.GetActiveScene().buildIndex);
				Assert.Equal("Level" + n, SceneManager.GetActiveScene().name);
				// The button belongs to the scene that was unloaded, so Unity's bool conversion
				// reports it destroyed.
				Assert.False(button);
			}
		}

		/// <summary>The level select with levels 2 and 3 open, and the lock of the given level clicked.</summary>
		static LevelUnlockNowButton1 ClickLock(int level, int brains)
		{
			// Stars of 3 and 2 make 5, which opens level 2 (needs 2) and level 3 (needs 5) but
			// leaves level 4 (needs 7) locked.
			Stars(3, 2);
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", brains);
			var stars = Scenes.LevelSelect();
			EngineHost.Frame();
			// The lock is clicked before the popup is fetched, and a frame runs afterwards so that
			// the popup's start code can read the stored level.
			EngineHost.Click(stars.Field($"level{level}unlocked"));
			var popup = GameObject.Find("LevelLockedPopup").GetComponent<LevelUnlockNowButton1>();
			EngineHost.Frame();
			return popup;
		}

		[Fact]
		public void BrainsUnlockTheLevelAfterAnOpenOne()
		{
			// Clicking level 4's lock stores it as the level to unlock and raises the popup flag
			// to 1.
			var popup = ClickLock(4, 1000);
			Assert.Equal(4, PlayerPrefs.GetInt("LevelToUnlock"));
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			// Unlocking costs exactly 1000 brains here (1000 leaves 0). The popup and menu hide,
			// the unlocked notice shows, and the popup flag moves to 2.
			popup.displayunlocknowpopup();
			Assert.Equal(1, PlayerPrefs.GetInt("Level4Unlocked"));
			Assert.Equal(0, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.False(popup.gameObject.activeSelf);
			Assert.False(popup.menu1.activeSelf);
			Assert.True(popup.newlevelunlocked1.activeSelf);
			Assert.Equal(2, PlayerPrefs.GetInt("PopUpOn"));
			EngineHost.Frame();
			var stars = GameObject.Find("AmountOfStars").GetComponent<AmountOfStars1>();
			Assert.False(stars.level4unlocked.activeSelf);
			// The notice closes by itself within 725 frames and brings the menu and its canvas
			// back.
			EngineHost.Frames(725);
			Assert.False(popup.newlevelunlocked1.activeSelf);
			Assert.True(popup.menu1.activeSelf);
			Assert.True(popup.canvasmenu1.activeSelf);
			// Level 5 now follows the open level 4, so a refill of 1000 brains unlocks it too, and
			// a click on the notice hides it at once.
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 1000);
			EngineHost.Click(stars.level5unlocked);
			popup.displayunlocknowpopup();
			EngineHost.Frames(5);
			Assert.True(popup.newlevelunlocked1.activeSelf);
			EngineHost.Click(popup.newlevelunlocked1);
			Assert.False(popup.newlevelunlocked1.activeSelf);
		}

		[Fact]
		public void ALevelAfterALockedOneOrTooFewBrainsCannotBeUnlocked()
		{
			// Level 5 follows a locked level 4, so even 5000 brains get only the cannot-unlock-yet
			// popup, and no brains are spent.
			var popup = ClickLock(5, 5000);
			popup.displayunlocknowpopup();
			Assert.True(popup.levelcantunlockyetpopup.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Level5Unlocked"));
			Assert.Equal(5000, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Scenes.Reset();
			// 999 brains is one short of the 1000 price, so the offer popup shows instead and
			// level 4 stays locked.
			popup = ClickLock(4, 999);
			popup.displayunlocknowpopup();
			Assert.True(popup.unlocklevelnowpopup.activeSelf);
			Assert.False(popup.gameObject.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Level4Unlocked"));
		}

		[Fact]
		public void ThePopupsCloseAndSetThePopupFlag()
		{
			// Each script is built with the named GameObject fields it needs. The one frame that
			// follows runs their start code, which sets the popup flag to 1.
			var locked = Scenes.Script<LevelLockedPopup>("Locked", "levelpopup1");
			var closeLocked = Scenes.Script<CloseLevelLockedPopup1>("CloseLocked", "closelevellockedpopup");
			var closeNow = Scenes.Script<CloseLevelUnlockNowPopup1>("CloseNow", "unlocklevelnowpopup");
			var closeYet = Scenes.Script<CloseLevelCantBeUnlockedYetButton1>("CloseYet", "closecantunlockyetpopup", "closelevellockedpopup");
			var closeUnlocked = Scenes.Script<CloseLevelUnlockedPopup1>("CloseUnlocked", "closelevelunlockedpopup");
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			Assert.False(closeYet.closelevellockedpopup.activeSelf);
			// The popup scripts leave the flag in different states: 2 after the locked popup is
			// clicked, 0 after the unlock-now popup closes, and 2 again after the locked popup's
			// close button.
			EngineHost.Click(locked.gameObject);
			Assert.False(locked.levelpopup1.activeSelf);
			Assert.Equal(2, PlayerPrefs.GetInt("PopUpOn"));
			closeNow.closelevelunlocknowpopup();
			Assert.False(closeNow.unlocklevelnowpopup.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			closeLocked.ClosePopup();
			Assert.False(closeLocked.closelevellockedpopup.activeSelf);
			Assert.Equal(2, PlayerPrefs.GetInt("PopUpOn"));
			closeYet.ClosePopUp1();
			Assert.False(closeYet.closecantunlockyetpopup.activeSelf);
			closeUnlocked.ClosePopup();
			Assert.False(closeUnlocked.closelevelunlockedpopup.activeSelf);
			Assert.Contains(closeUnlocked.buttonsound1, EngineHost.ClipsPlayed);
		}

		[Fact]
		public void TheLevelUnlockedPopupGoesBackToTheLevelSelectOnAClickOrByItself()
		{
			// The unlocked popup raises the popup flag on start. A click returns to the level
			// select (scene 3) and sets the flag to 2.
			var popup = Scenes.Make("Popup").AddComponent<LevelUnlocked1>();
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			EngineHost.Click(popup.gameObject);
			EngineHost.Frame();
			Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
			Assert.Equal(2, PlayerPrefs.GetInt("PopUpOn"));
			Scenes.Reset();
			Scenes.Make("Popup").AddComponent<LevelUnlocked1>();
			// Left alone, the popup returns to scene 3 after more than 715 frames and by 725.
			EngineHost.Frames(715);
			Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
			EngineHost.Frames(10);
			Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		}

		[Fact]
		public void TenThousandBrainsUnlockEveryLevelElseTheOfferShows()
		{
			var offer = Scenes.Script<UnlockAllLevelsPopup1>("UnlockAllButton");
			var unlockAll = Scenes.Script<UnlockAllLevelsNowButton1>("UnlockAllNow", "closeunlockallpopup");
			EngineHost.Frame();
			// The offer popup only shows the offer and spends nothing.
			offer.unlockalllevelspopup();
			Assert.True(offer.unlockalllevelspopup1.activeSelf);
			// 9999 brains, one short of 10000, shows the not-enough popup and opens no level.
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 9999);
			unlockAll.unlockalllevels();
			Assert.True(unlockAll.unlockallpopup.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("Level2Unlocked"));
			// 10500 brains opens levels 2 to 10 and leaves 10500 − 10000 = 500.
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 10500);
			unlockAll.unlockalllevels();
			Assert.All(Enumerable.Range(2, 9), n => Assert.Equal(1, PlayerPrefs.GetInt($"Level{n}Unlocked")));
			Assert.Equal(500, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.False(unlockAll.closeunlockallpopup.activeSelf);
		}
	}
}
