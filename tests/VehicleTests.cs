/*
 * Exercises the vehicle selector and the shop purchases through simulated scenes. The Selector
 * helper sets a brain count, builds the selector and runs one frame. Tests then call Select with
 * vehicle names and check MakeActiveVehicle, the UnlockedVehicleN keys, TotalZombieBrainsEarned,
 * PopUpOn and which markers and popups are active. The keys are offset by one: vehicle n is
 * unlocked by UnlockedVehicle(n-1), and vehicle 1 needs no key. For example, OilTanker1 is vehicle
 * 3 and needs UnlockedVehicle2.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using ZombieDriveExample;

namespace ZombieDriveTests
{
	/// <summary>The vehicle select (scene 15) and the shop (scene 17): choosing and buying vehicles, brain packs.</summary>
	public class VehicleTests : EngineTest
	{
		/// <summary>
		/// Names[i-1] is vehicle i. Tests rely on this order because selecting Names[index-1] must
		/// store index as MakeActiveVehicle.
		/// </summary>
		static readonly string[] Names = { "PoliceCar1", "Mixer1", "OilTanker1", "HotRod1", "RedCar1", "Ambulance1", "Van1", "Van2", "DumperTruck1",
			"DumperTruck2", "Roller1", "RedCar2", "FireEngine1", "Coach1", "Digger1", "BlueCar1", "PoliceVan1", "YellowCar1" };

		/// <summary>
		/// Stores the brain count before the first frame, then passes the 17 field names
		/// vehicle1locked through vehicle17locked to Scenes.Script.
		/// </summary>
		static ExampleCharacterSelector Selector(int brains)
		{
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", brains);
			var selector = Scenes.Script<ExampleCharacterSelector>("VehicleSelect", Enumerable.Range(1, 17).Select(i => $"vehicle{i}locked").ToArray());
			EngineHost.Frame();
			return selector;
		}

		/// <summary>
		/// Reads selected1..selected18 by name through Field, so element i-1 is vehicle i's marker.
		/// </summary>
		static bool[] Markers(ExampleCharacterSelector s) => Enumerable.Range(1, 18).Select(i => s.Field($"selected{i}").activeSelf).ToArray();

		[Fact]
		public void TheSavedChoiceIsRestoredAndAnUnlockedVehicleIsChosenAlone()
		{
			var selector = Selector(0);
			Assert.Equal(1, PlayerPrefs.GetInt("MakeActiveVehicle"));
			Assert.True(selector.selected1.activeSelf);
			for (int i = 1; i <= 17; i++)
				PlayerPrefs.SetInt($"UnlockedVehicle{i}", 1);
			// Keys 1 to 17 unlock vehicles 2 to 18, so every vehicle can be chosen. After each
			// choice exactly one marker may be shown.
			for (int index = 18; index >= 1; index--)
			{
				selector.Select(Names[index - 1]);
				Assert.Equal(index, PlayerPrefs.GetInt("MakeActiveVehicle"));
				Assert.Equal(Enumerable.Range(1, 18).Select(i => i == index), Markers(selector));
			}
			Scenes.Reset();
			// After Reset a stored 7 must come back as the shown selected7 marker.
			PlayerPrefs.SetInt("MakeActiveVehicle", 7);
			Assert.True(Selector(0).selected7.activeSelf);
		}

		[Fact]
		public void TapsWaitWhileAPopupIsOnAndAClosedOneFreesThemAfter21Frames()
		{
			var selector = Selector(0);
			PlayerPrefs.SetInt("UnlockedVehicle2", 1);
			// PopUpOn 1 blocks taps. PopUpOn 2 stays for 20 frames and drops to 0 on the 21st,
			// after which the tap goes through.
			PlayerPrefs.SetInt("PopUpOn", 1);
			selector.Select("OilTanker1");
			Assert.Equal(1, PlayerPrefs.GetInt("MakeActiveVehicle"));
			PlayerPrefs.SetInt("PopUpOn", 2);
			EngineHost.Frames(20);
			Assert.Equal(2, PlayerPrefs.GetInt("PopUpOn"));
			EngineHost.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			selector.Select("OilTanker1");
			Assert.Equal(3, PlayerPrefs.GetInt("MakeActiveVehicle"));
		}

		[Fact]
		public void MoreBrainsThanThePriceBuyTheVehicle()
		{
			// 201 brains buy Ambulance1 (vehicle 6, key UnlockedVehicle5) and leave 1, so the
			// price is 200. The active vehicle stays 1.
			var selector = Selector(201);
			var vehicles = Scenes.Script<UnlockedVehicles1>("Vehicles", Enumerable.Range(1, 17).Select(i => $"vehiclelocked{i}").ToArray());
			EngineHost.Frame();
			Vector3 home = selector.vehicle5locked.transform.position;
			selector.Select("Ambulance1");
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedVehicle5"));
			Assert.Equal(1, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.Contains(selector.unlocksound1, EngineHost.ClipsPlayed);
			Assert.True(selector.unlockedparticles5.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			Assert.Equal(1, PlayerPrefs.GetInt("MakeActiveVehicle"));
			// The locked marker moves during the first frames and is back home within 105. The
			// popup appears after that, and one more frame lets UnlockedVehicles1 swap locked5 for
			// active5 while locked6 stays.
			EngineHost.Frames(5);
			Assert.NotEqual(home, selector.vehicle5locked.transform.position);
			Assert.False(vehicles.vehicleunlockedpopup1.activeSelf);
			EngineHost.Frames(100);
			Assert.True(vehicles.vehicleunlockedpopup1.activeSelf);
			Assert.Equal(home, selector.vehicle5locked.transform.position);
			EngineHost.Frame();
			Assert.False(vehicles.vehiclelocked5.activeSelf);
			Assert.True(vehicles.vehicleactive5.activeSelf);
			Assert.True(vehicles.vehiclelocked6.activeSelf);
		}

		[Fact]
		public void TooFewBrainsToggleTheNotice()
		{
			// At exactly 200 the purchase fails, so the price must be exceeded. A second tap with
			// PopUpOn at 0 hides the notice, and no brains are spent.
			var selector = Selector(200);
			selector.Select("Mixer1");
			Assert.True(selector.vehiclepopup1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			Assert.Equal(0, PlayerPrefs.GetInt("UnlockedVehicle1"));
			PlayerPrefs.SetInt("PopUpOn", 0);
			selector.Select("Mixer1");
			Assert.False(selector.vehiclepopup1.activeSelf);
			Assert.Equal(200, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
		}

		[Fact]
		public void UnlockVehicle1BuysTheFirstVehicleOnAClick()
		{
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 200);
			var unlock = Scenes.Script<UnlockVehicle1>("UnlockVehicle");
			EngineHost.Frame();
			// The first click only shows levelpopup1, even though the stored count is 200. Setting
			// the component's own zombiebrainsearned1 to 250 makes the next click buy, leaving 250
			// - 200 = 50.
			EngineHost.Click(unlock.gameObject);
			Assert.True(unlock.levelpopup1.activeSelf);
			PlayerPrefs.SetInt("PopUpOn", 1);
			EngineHost.Click(unlock.gameObject);
			Assert.False(unlock.levelpopup1.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			unlock.zombiebrainsearned1 = 250;
			EngineHost.Click(unlock.gameObject);
			Assert.Equal(1, PlayerPrefs.GetInt("UnlockedVehicle1"));
			Assert.Equal(50, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
		}

		[Fact]
		public void BuyingAllVehiclesUnlocksThemAndClosesTheOffer()
		{
			var offer = Scenes.Script<UnlockAllVehiclesPopup1>("UnlockAllVehicles");
			var close = Scenes.Script<CloseUnlockAllVehiclesPopupButton1>("Close");
			// The close button is wired to the offer's popup object, so closing hides that same
			// popup and resets PopUpOn.
			close.closeunlockallvehiclespopup = offer.unlockallvehiclespopup1;
			EngineHost.Frame();
			offer.unlockallvehiclespopup();
			Assert.True(offer.unlockallvehiclespopup1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
			EngineHost.Click(close.gameObject);
			Assert.False(offer.unlockallvehiclespopup1.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			offer.unlockallvehiclespopup();
			// On its first frame BuyAllVehicles1 sets all 17 keys, hides the offer and clears
			// PopUpOn. The back button then loads scene 3.
			Scenes.Make("Purchase").AddComponent<BuyAllVehicles1>().unlockallvehiclespopup1 = offer.unlockallvehiclespopup1;
			EngineHost.Frame();
			Assert.All(Enumerable.Range(1, 17), i => Assert.Equal(1, PlayerPrefs.GetInt($"UnlockedVehicle{i}")));
			Assert.False(offer.unlockallvehiclespopup1.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("PopUpOn"));
			Scenes.Make("Back").AddComponent<VehicleSelectBackButton1>().backbutton1();
			EngineHost.Frame();
			Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
		}

		[Fact]
		public void BrainPacksAddTheirBrains()
		{
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 5);
			Scenes.Make("Pack").AddComponent<Buy15000ZombieBrains1>();
			Scenes.Make("Pack").AddComponent<Buy25000ZombieBrains2>();
			Scenes.Make("Pack").AddComponent<Buy50000ZombieBrains3>();
			EngineHost.Frame();
			// 5 + 15000 + 25000 + 50000 = 90005, so each pack adds its amount once on the first
			// frame.
			Assert.Equal(90005, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
		}
	}
}
