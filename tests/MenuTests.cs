/*
 * Checks the menu screens. These cover the start and navigation buttons, the brain shop's way
 * back, menu music, the title and the camera aspect, and the results screen's score count-up with
 * its stars and bonus popups. They also cover the next button, the stats totals, the settings and
 * sound toggles, and the reset and developer buttons. Each test sets the PlayerPrefs keys a script
 * reads, builds that script with Scenes, and runs EngineHost frames or clicks. Scene changes are
 * read back as build indexes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>The menus, the results screen, stats and settings.</summary>
	public class MenuTests : EngineTest
	{
		/// <summary>
		/// Shortcut for the build index of the active scene, the value every navigation check
		/// compares.
		/// </summary>
		static int Scene => SceneManager.GetActiveScene().buildIndex;

		[Fact]
		public void TheStartButtonClearsTheFlagsThenALeftClickLoadsTheMenu()
		{
			// Both flags are set so the check can show that the start button clears them on start.
			PlayerPrefs.SetInt("PopUpOn", 1);
			PlayerPrefs.SetInt("PlayMenuMusic", 1);
			var start = Scenes.Script<GameStartButton1>("Start");
			EngineHost.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayMenuMusic"));
			// A right click is ignored: 30 frames later scene 0 is still loaded.
			EngineHost.Click(start.gameObject, leftButton: false);
			EngineHost.Frames(30);
			Assert.Equal(0, Scene);
			// A left click plays the button sound and loads scene 1 after more than 17 frames and
			// by 19.
			EngineHost.Click(start.gameObject);
			Assert.Contains(start.buttonsound1, EngineHost.ClipsPlayed);
			EngineHost.Frames(17);
			Assert.Equal(0, Scene);
			EngineHost.Frames(2);
			Assert.Equal(1, Scene);
		}

		[Fact]
		public void MenuButtonsLoadTheirScenes()
		{
			(System.Type type, int scene, int frames)[] buttons = { (typeof(SettingsButton1), 14, 19), (typeof(VehicleSelectButton1), 15, 1),
				(typeof(StatsButton1), 16, 1), (typeof(LockedStatsButton1), 16, 1) };
			foreach (var (type, scene, frames) in buttons)
			{
				Scenes.Reset();
				Scenes.Make("Button").AddComponent(type);
				EngineHost.Frames(frames);
				Assert.Equal(scene, Scene);
			}
			Scenes.Reset();
			// The back button returns to scene 1 within 19 frames of a click. Its backbutton
			// method does the same from the level select within one frame.
			var back = Scenes.Make("Back").AddComponent<BackButton1>();
			EngineHost.Click(back.gameObject);
			EngineHost.Frames(19);
			Assert.Equal(1, Scene);
			Scenes.Make("Back").AddComponent<BackButton1>().backbutton();
			SceneManager.LoadScene(3);
			EngineHost.Frame();
			Scenes.Make("Back").AddComponent<BackButton1>().backbutton();
			EngineHost.Frame();
			Assert.Equal(1, Scene);
		}

		[Fact]
		public void TheShopGoesBackToTheSceneItWasOpenedFrom()
		{
			// When the shop opens directly, no scene has been recorded and the flag is unset. Its
			// close button then stays in scene 17 and keeps its object.
			SceneManager.LoadScene(17);
			EngineHost.Frame();
			var close = Scenes.Make("Close").AddComponent<CloseBuyBrainsButton1>();
			EngineHost.Frames(20);
			Assert.Equal(17, Scene);
			Assert.True(close);
			SceneManager.LoadScene(15);
			EngineHost.Frame();
			// Opening the shop from the vehicle select records "VehicleSelect" and loads scene 17.
			Scenes.Script<BuyBrainsButton1>("BuyBrains");
			EngineHost.Frames(20);
			Assert.Equal("VehicleSelect", PlayerPrefs.GetString("LastLevelLoaded"));
			Assert.Equal(17, Scene);
			// With the popup flag set, the close button clears it on start and returns to scene 15
			// within about 20 frames.
			PlayerPrefs.SetInt("PopUpOn", 1);
			Scenes.Make("Close").AddComponent<CloseBuyBrainsButton1>();
			EngineHost.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			EngineHost.Frames(19);
			Assert.Equal(15, Scene);
			Assert.Equal("VehicleSelect", SceneManager.GetActiveScene().name);
		}

		[Fact]
		public void MenuMusicTitleAndAspect()
		{
			var music = Scenes.Script<MenuMusic1>("Music");
			var title = Scenes.Script<TitleTextTimer1>("Title");
			var aspect = Scenes.Script<AspectRatio1>("Aspect");
			// With PlayMenuMusic unset, the music shows and the title is hidden. The aspect script
			// sets 60 fps and a 16:9 aspect.
			EngineHost.Frames(4);
			Assert.True(music.menumusic1.activeSelf);
			Assert.False(title.titleplane1.activeSelf);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(1.7777778f, aspect.cam.aspect);
			// Setting the flag turns the music off and shows the title on the next frame. The
			// main-menu button's playmenumusic turns the music back on.
			PlayerPrefs.SetInt("PlayMenuMusic", 1);
			EngineHost.Frame();
			Assert.False(music.menumusic1.activeSelf);
			Assert.True(title.titleplane1.activeSelf);
			Scenes.Make("MainMenu").AddComponent<MainMenuButton1>().playmenumusic();
			EngineHost.Frame();
			Assert.True(music.menumusic1.activeSelf);
		}

		/// <summary>
		/// Stores the score and star count the results screen reads, and attaches a skip script to
		/// its skip button.
		/// </summary>
		static Score1 Results(int score, int stars)
		{
			PlayerPrefs.SetInt("Score", score);
			PlayerPrefs.SetInt("AmountOfStars", stars);
			var results = Scenes.Script<Score1>("Results", "player1");
			results.skipbutton1.AddComponent<SkipButton1>();
			return results;
		}

		[Fact]
		public void TheResultsCountTheScoreUpShowingTheStarsThenTheNextButton()
		{
			// After 118 frames only the first star shows, because the count-up has not passed the
			// next threshold yet. The skip button, the zombie-removal flag and the achievement
			// report are already in place.
			var results = Results(4500, 3);
			EngineHost.Frame();
			Assert.False(results.player1.activeSelf);
			EngineHost.Frames(70 + 48);
			Assert.True(results.star1.activeSelf);
			Assert.False(results.star2.activeSelf);
			Assert.True(results.skipbutton1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("RemoveZombies"));
			Assert.Contains("ReportProgress ACHIEVEMENT_ID_PLACEHOLDER 100", Social.Calls);
			// Skipping jumps the count to the end. All earned stars show within 30 frames, and the
			// next button replaces skip 5 frames later, with the text at "4500".
			results.skipbutton1.GetComponent<SkipButton1>().skipbutton1();
			EngineHost.Frames(30);
			Assert.True(results.star2.activeSelf);
			Assert.True(results.star3.activeSelf);
			Assert.False(results.nextbutton1.activeSelf);
			EngineHost.Frames(5);
			Assert.True(results.nextbutton1.activeSelf);
			Assert.False(results.skipbutton1.activeSelf);
			Assert.Equal("4500", results.score1.text);
		}

		[Fact]
		public void OnlyTheStarsEarnedShowAsTheScoreCountsPastThem()
		{
			// A 4500 score counts past every threshold, but with 1 stored star only the first star
			// shows.
			var results = Results(4500, 1);
			EngineHost.Frames(260);
			Assert.True(results.nextbutton1.activeSelf);
			Assert.True(results.star1.activeSelf);
			Assert.False(results.star2.activeSelf);
			Assert.False(results.star3.activeSelf);
		}

		[Fact]
		public void TheResultsShowTheBrainsStarsAndBonusPopups()
		{
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 321);
			PlayerPrefs.SetInt("AmountOfStars", 2);
			var brains = Scenes.Script<Score2>("Brains");
			var stars = Scenes.Script<UnlockedStars1>("Stars");
			var bonus = Scenes.Make("Bonus").AddComponent<BonusPopUp1>();
			// The bonus popup is pointed at its own object, so the check can see it show at about
			// 238 frames and hide 3 frames later.
			bonus.bonuspopup1 = bonus.gameObject;
			EngineHost.Frame();
			Assert.Equal("321", brains.score1.text);
			Assert.True(stars.star1.activeSelf);
			Assert.False(stars.star2.activeSelf);
			Assert.True(stars.star3.activeSelf);
			EngineHost.Frames(238);
			Assert.True(bonus.gameObject.activeSelf);
			EngineHost.Frames(3);
			Assert.False(bonus.gameObject.activeSelf);
		}

		[Fact]
		public void NextShowsTheUnlockedPopupOrGoesBackToTheLevelSelect()
		{
			// On start the skip button hides and AdsCount becomes 1.
			var next = Scenes.Script<NextButton1>("Next", "skipbutton1", "levelscenery1", "playervehicle1", "gamecanvas1", "cameraobject1", "gamemusic1");
			EngineHost.Frame();
			Assert.False(next.skipbutton1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("AdsCount"));
			// With the unlocked flag set, levelunlocked shows the popup and hides the scenery and
			// music. It lifts the camera to y = 100 and stores GameOver.
			PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
			next.levelunlocked();
			Assert.True(next.levelunlockedpopup1.activeSelf);
			Assert.False(next.levelscenery1.activeSelf);
			Assert.False(next.gamemusic1.activeSelf);
			Assert.Equal(100f, next.cameraobject1.transform.position.y);
			Assert.Equal(1, PlayerPrefs.GetInt("GameOver"));
			// Without the flag it returns to the level select (scene 3) and clears PlayMenuMusic.
			PlayerPrefs.SetInt("PopupLevelUnlocked", 0);
			PlayerPrefs.SetInt("PlayMenuMusic", 1);
			next.levelunlocked();
			EngineHost.Frame();
			Assert.Equal(3, Scene);
			Assert.Equal(0, PlayerPrefs.GetInt("PlayMenuMusic"));
		}

		[Fact]
		public void StatsShowTheStoredTotals()
		{
			// Stars of 3 and 2 total "5". The distance 3.456 is shown to two decimals with a unit,
			// and an unset rock count shows "0".
			Stars(3, 2);
			PlayerPrefs.SetInt("TotalZombiesDestroyed", 42);
			PlayerPrefs.SetInt("TurretCount", 4);
			PlayerPrefs.SetInt("FuelOut", 2);
			PlayerPrefs.SetFloat("DistanceTravelled", 3.456f);
			var stats = Scenes.Script<StatsScene1>("Stats");
			var close = Scenes.Make("Close").AddComponent<CloseStatsButtonPopUp1>();
			EngineHost.Frame();
			Assert.Equal("5", stats.starsearnedtext.text);
			Assert.Equal("42", stats.totalzombiesdestroyedtext.text);
			Assert.Equal("4", stats.turretscollected.text);
			Assert.Equal("2", stats.fuelout.text);
			Assert.Equal("0", stats.rocksdestroyed.text);
			Assert.Equal("3.46 km", stats.distancetravelled.text);
			EngineHost.Click(close.gameObject);
			Assert.False(close.gameObject.activeSelf);
		}

		[Fact]
		public void SettingsToggleTheLightingAndShowTheSignInState()
		{
			// With no sign-in stored, the sign-in text shows. lighting1 flips RealTimeLighting
			// between 0 and 1 and swaps the on and off markers.
			var settings = Scenes.Script<Settings1>("Settings");
			EngineHost.Frame();
			Assert.True(settings.signintext1.activeSelf);
			Assert.True(settings.realtimelightingon1.activeSelf);
			settings.lighting1();
			Assert.Equal(1, PlayerPrefs.GetInt("RealTimeLighting"));
			Assert.True(settings.realtimelightingoff1.activeSelf);
			// Storing GooglePlay = 1 switches the text to sign-out on the next frame.
			PlayerPrefs.SetInt("GooglePlay", 1);
			EngineHost.Frame();
			Assert.False(settings.realtimelightingon1.activeSelf);
			Assert.True(settings.signouttext1.activeSelf);
			Assert.False(settings.signintext1.activeSelf);
			settings.lighting1();
			Assert.Equal(0, PlayerPrefs.GetInt("RealTimeLighting"));
		}

		[Fact]
		public void TheSoundButtonTogglesTheSoundAndItsLabel()
		{
			var toggle = Scenes.Make("Sound").AddComponent<SoundButton1>();
			var label = Scenes.Script<SoundButton2>("SoundLabel");
			EngineHost.Frame();
			Assert.Equal("Sound Is On", label.soundbutton.text);
			// A click stores Sound = 1. Within two frames the volume drops to 0, the label changes
			// and UpdateSound is cleared. A second click restores volume 1 and the "Sound Is On"
			// label.
			EngineHost.Click(toggle.gameObject);
			Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
			EngineHost.Frames(2);
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal("Sound Is Off", label.soundbutton.text);
			Assert.Equal(0, PlayerPrefs.GetInt("UpdateSound"));
			EngineHost.Click(toggle.gameObject);
			EngineHost.Frames(2);
			Assert.Equal(1f, AudioListener.volume);
			Assert.Equal("Sound Is On", label.soundbutton.text);
		}

		[Fact]
		public void TheResetAndDeveloperButtonsDoWhatTheySay()
		{
			Stars(1);
			PlayerPrefs.SetInt("TutorialDisplay", 1);
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 77);
			// Each reset clears only its own key. The unlock-all developer button fills in level
			// 10's stars as 3.
			Scenes.Script<ResetTutorial1>("ResetTutorial").resettutorial();
			Assert.Equal(0, PlayerPrefs.GetInt("TutorialDisplay"));
			Scenes.Script<ResetZombieBrains1>("ResetBrains").resetzombiebrains();
			Assert.Equal(0, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Scenes.Script<UnlockAllLevelsButton1>("UnlockAll").unlockalllevels();
			Assert.Equal(3, PlayerPrefs.GetInt("Level10StarsEarned"));
			var extras = Scenes.Script<DeveloperExtras1>("Extras");
			var reset = Scenes.Script<DeveloperReset1>("Reset");
			EngineHost.Frame();
			// The extras click grants 10000 brains. The developer reset clears the brains and the
			// level stars.
			EngineHost.Click(extras.gameObject);
			Assert.Equal(10000, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			EngineHost.Click(reset.gameObject);
			Assert.Equal(0, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.Equal(0, PlayerPrefs.GetInt("Level1StarsEarned"));
		}
	}
}
