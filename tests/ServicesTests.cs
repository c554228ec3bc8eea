/*
 * Drives the ad, sign-in, daily reward, reminder, share, link and singleton components through a
 * simulated engine. Each test builds objects with Scenes, advances frames with EngineHost and then
 * checks what was recorded: PlayerPrefs keys, the Advertisement, Social and AndroidJavaObject call
 * logs, opened URLs and written files. Some assertions compare a whole log (Social.Calls,
 * OpenedUrls), so they depend on that log holding only the calls made during the same test.
 */
using System;
using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>Ads, Google Play, the daily reward, the reminder, sharing and links, and Singleton.</summary>
	public class ServicesTests : EngineTest
	{
		/// <summary>
		/// AdsCount starts at 3. An offline start leaves it at 3 and mutes audio because Sound is
		/// 1. An online start raises it to 4 without showing an ad. The next start, at 4, shows one
		/// ad, resets the count to 0 and sets PopUpOn to 1.
		/// </summary>
		[Fact]
		public void AdsShowOnEveryFifthStartAndTheSoundSettingApplies()
		{
			PlayerPrefs.SetInt("AdsCount", 3);
			PlayerPrefs.SetInt("Sound", 1);
			Advertisement.Offline = true;
			var offline = Scenes.Make("Ads").AddComponent<UnityAds1>();
			EngineHost.Frame();
			Assert.Equal(0f, AudioListener.volume);
			Assert.Equal(3, PlayerPrefs.GetInt("AdsCount"));
			UnityEngine.Object.Destroy(offline.gameObject);
			Advertisement.Offline = false;
			// Volume is put back to 1 so that the later check for 0 shows the online start applies
			// the Sound setting again.
			AudioListener.volume = 1f;
			Scenes.Make("Ads").AddComponent<UnityAds1>();
			EngineHost.Frame();
			Assert.True(Advertisement.isInitialized);
			Assert.Equal(0, Advertisement.ShowCount);
			Assert.Equal(4, PlayerPrefs.GetInt("AdsCount"));
			Assert.Equal(0f, AudioListener.volume);
			Scenes.Make("Ads").AddComponent<UnityAds1>();
			EngineHost.Frame();
			Assert.Equal(1, Advertisement.ShowCount);
			Assert.Equal(0, PlayerPrefs.GetInt("AdsCount"));
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			// From a count of 3 the Next button shows an ad and resets the count, while a startup
			// needed a count of 4.
			PlayerPrefs.SetInt("AdsCount", 3);
			Scenes.Script<NextButton1>("Next");
			EngineHost.Frame();
			Assert.Equal(2, Advertisement.ShowCount);
			Assert.Equal(0, PlayerPrefs.GetInt("AdsCount"));
		}

		/// <summary>
		/// With no account, startup logs activation, a failed authenticate and the billing key, in
		/// that order, and stores 0. Pressing the button with GooglePlay at 0 authenticates again
		/// and keeps the sign-in text shown. With GooglePlay at 1 it signs out, stores 0 and opens
		/// the popup.
		/// </summary>
		[Fact]
		public void GooglePlayStoresTheSignInResultAndTheButtonSignsOutOrIn()
		{
			Scenes.Make("GooglePlay").AddComponent<GooglePlay1>();
			EngineHost.Frame();
			Assert.Equal(new[] { "PlayGamesPlatform.Activate", "Authenticate Failed", "Billing.SetPublicKey" }, Social.Calls);
			Assert.Equal(0, PlayerPrefs.GetInt("GooglePlay"));
			var button = Scenes.Script<GooglePlayButton1>("GooglePlayButton", "signintext1");
			button.signinorout();
			Assert.Equal(2, Social.Calls.Count(call => call == "Authenticate Failed"));
			Assert.Equal(0, PlayerPrefs.GetInt("GooglePlay"));
			Assert.True(button.signintext1.activeSelf);
			Assert.False(button.signouttext1.activeSelf);
			PlayerPrefs.SetInt("GooglePlay", 1);
			button.signinorout();
			Assert.Equal(0, PlayerPrefs.GetInt("GooglePlay"));
			Assert.Contains("PlayGamesPlatform.SignOut", Social.Calls);
			Assert.True(button.googleplaypopup1.activeSelf);
			var leaderboard = Scenes.Make("Leaderboard").AddComponent<Leaderboard1>();
			EngineHost.Click(leaderboard.gameObject);
			Assert.Equal("ShowLeaderboardUI", Social.Calls.Last());
		}

		/// <summary>
		/// The first instance shows the popup and stores today's day of the month as a float. A
		/// second instance on the same day finds a match and stays hidden. Only the day number is
		/// compared.
		/// </summary>
		[Fact]
		public void TheDailyPopupShowsOnceADayAndItsRewardAddsBrains()
		{
			var daily = Scenes.Script<DailyPopUp1>("Daily");
			EngineHost.Frame();
			Assert.True(daily.dailypopup1.activeSelf);
			Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetFloat("Date1"));
			daily = Scenes.Script<DailyPopUp1>("Daily");
			EngineHost.Frame();
			Assert.False(daily.dailypopup1.activeSelf);
			// The brain count starts at 0, so a stored 100 is exactly the reward; the click also
			// deactivates the reward's own object.
			var reward = Scenes.Make("Reward").AddComponent<DailyReward1>();
			EngineHost.Click(reward.gameObject);
			Assert.Equal(100, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.False(reward.gameObject.activeSelf);
		}

		[Fact]
		public void TheReminderIsScheduledADayAheadAndCanBeCancelled()
		{
			var reminder = Scenes.Make("Reminder").AddComponent<NotificationExample>();
			EngineHost.Frame();
			string call = Assert.Single(AndroidJavaObject.Calls, c => c.Contains(".SetNotification("));
			// 86400000 ms is 24 hours, the delay handed to SetNotification.
			Assert.Contains(", 86400000, Zombie Nightmare Highway, Play now to unlock your free bonus crate!,", call);
			Assert.Contains("app_icon, Message", call);
			reminder.CancelAll();
			Assert.EndsWith(".CancelAll()", AndroidJavaObject.Calls.Last());
		}

		[Fact]
		public void TheShareImageIsWrittenAndAttachedToTheShareIntent()
		{
			string image = Path.Combine(Application.persistentDataPath, "shareimage1.png");
			// The image is deleted first, so the first share has nothing to attach and sends its
			// intent without EXTRA_STREAM.
			File.Delete(image);
			var share = Scenes.Make("Share").AddComponent<ShareGameButton1>();
			share.shareText();
			Assert.DoesNotContain(AndroidJavaObject.Calls, c => c.Contains("EXTRA_STREAM"));
			Assert.EndsWith("startActivity(android.content.Intent)", AndroidJavaObject.Calls.Last());
			// Two frames let MakeShareImage1 capture the red screen. The check reads the PNG
			// signature and expects pixel (799, 599) to be red.
			EngineHost.ScreenColor = Color.red;
			Scenes.Make("ShareImage").AddComponent<MakeShareImage1>();
			EngineHost.Frames(2);
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(image).Take(4));
			var pixel = BigGustave.Png.Open(File.ReadAllBytes(image)).GetPixel(799, 599);
			Assert.Equal((255, 0, 0), (pixel.R, pixel.G, pixel.B));
			// The log is cleared so the assertion below sees only the second share, now that the
			// file exists.
			AndroidJavaObject.Calls.Clear();
			share.shareText();
			Assert.Contains(AndroidJavaObject.Calls, c => c.Contains("putExtra(EXTRA_STREAM, fromFile)"));
		}

		[Fact]
		public void TheLinkButtonsOpenTheirPages()
		{
			var more = Scenes.Make("More").AddComponent<MoreGamesButton1>();
			Scenes.Make("Rate").AddComponent<RateGameButton1>();
			Scenes.Make("Privacy").AddComponent<PrivacyPolicyButton1>();
			// After one frame exactly one URL is opened, so only one of the three buttons opens a
			// page on its own at start.
			EngineHost.Frame();
			Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.examplestudio.zombiegame1" }, EngineHost.OpenedUrls);
			PlayerPrefs.SetInt("PopUpOn", 1);
			// With PopUpOn at 1 the more-games tap opens nothing. Thirty frames later the privacy
			// page has opened and the same tap works.
			more.Moregamesbutton1();
			Assert.Single(EngineHost.OpenedUrls);
			EngineHost.Frames(30);
			Assert.Equal("http://developer.example/privacy-policy.html", EngineHost.OpenedUrls.Last());
			more.Moregamesbutton1();
			Assert.Equal("https://play.google.com/store/apps/developer?id=Total+Pixel+Games+Studio", EngineHost.OpenedUrls.Last());
		}

		class Music : Singleton<Music>
		{
			/// <summary>
			/// Exposes the base class's mInstance field with the subclass's type.
			/// </summary>
			public static Music Instance => (Music)mInstance;
		}

		/// <summary>
		/// A component added directly becomes the instance, and its object is renamed "Music". With
		/// two copies, one frame leaves a single one. That one outlives loading scene 3;
		/// Assert.True relies on UnityEngine.Object's bool conversion, which is false once the
		/// object is destroyed.
		/// </summary>
		[Fact]
		public void ASingletonIsTheOneInTheSceneOrANewOneKeptAcrossLoads()
		{
			var one = Scenes.Make("Player").AddComponent<Music>();
			Assert.Same(one, Music.Instance);
			Assert.Equal("Music", one.gameObject.name);
			Scenes.Reset();
			Scenes.Make("A").AddComponent<Music>();
			Scenes.Make("B").AddComponent<Music>();
			var made = Music.Instance;
			EngineHost.Frame();
			Assert.Single(UnityEngine.Object.FindSceneObjectsOfType(typeof(Music)));
			UnityEngine.SceneManagement.SceneManager.LoadScene(3);
			EngineHost.Frame();
			Assert.True(made);
			Assert.Same(made, Music.Instance);
		}
	}
}
