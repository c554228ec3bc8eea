/*
 * Plays a level through ZDGGameController and its ZDGPlayer car, advancing time with EngineHost
 * frames. The checks cover the start delay, steering, fuel, the street edges and the weighted
 * spawner. They then cover score, brains and speed-ups, pause and the chosen vehicle, followed by
 * the three endings: escaping the horde, running out of fuel, and losing all health. Each ending
 * is checked for the results it writes to PlayerPrefs and the game-over screen it shows. Play
 * marks the tutorial as seen and runs past the start delay, so each test begins with the car
 * already driving.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using ZombieDriveExample;
using ZombieDriveGame;

namespace ZombieDriveTests
{
	/// <summary>A level run by ZDGGameController and its ZDGPlayer car: driving, spawns, the three endings and the saved results.</summary>
	public class LevelTests : EngineTest
	{
		/// <summary>Level n, its tutorial seen, after its start delay.</summary>
		static Level Play(int n = 1)
		{
			// Marking the tutorial as seen keeps the tutorial from interrupting the run. The 61
			// frames clear the start delay before the test takes control.
			PlayerPrefs.SetInt("TutorialDisplay", 1);
			var level = Level.Build(n);
			EngineHost.Frames(61);
			return level;
		}

		/// <summary>
		/// Reads a Text component under the game-over canvas, using a path such as
		/// "Base/TextHighScore".
		/// </summary>
		static Text Find(ZDGGameController c, string path) => c.gameOverCanvas.Find(path).GetComponent<Text>();

		[Fact]
		public void TheCarRunsForwardAfterTheStartDelayDrainingFuelAndATapFlipsTheSteering()
		{
			var level = Play();
			var car = level.car;
			EngineHost.Frames(60);
			// After 60 more frames the car must have moved forward past z = 9.5. The fuel bar fill
			// must equal fuel / 100 to three decimals.
			Assert.True(car.transform.position.z > 5f * 1.9f);
			Assert.True(car.fuel < 100f);
			Assert.Equal(car.fuel / 100f, level.controller.fuelCanvas.GetComponent<Image>().fillAmount, 3);
			// Steering starts at +20 in the stored Rotate value, and each Fire1 press flips its
			// sign.
			Assert.Equal(20f, PlayerPrefs.GetFloat("Rotate"));
			EngineHost.SetInput(buttonsDown: "Fire1");
			EngineHost.Frame();
			Assert.Equal(-20f, PlayerPrefs.GetFloat("Rotate"));
			// A press while the pointer is over UI is ignored, so the sign stays at −20.
			EngineHost.PointerOverUI = true;
			EngineHost.SetInput(buttonsDown: "Fire1");
			EngineHost.Frame();
			Assert.Equal(-20f, PlayerPrefs.GetFloat("Rotate"));
		}

		[Fact]
		public void LowFuelWarnsUnder25()
		{
			var level = Play();
			// 24.5 is under the warning level of 25. A refill to 100 hides the warning within one
			// frame and sets fuel to 100.
			level.car.fuel = 24.5f;
			EngineHost.Frames(5);
			Assert.True(level.controller.lowfuel1.activeSelf);
			level.controller.ChangeFuel(100f);
			EngineHost.Frame();
			Assert.False(level.controller.lowfuel1.activeSelf);
			Assert.Equal(100f, level.car.fuel, 0);
		}

		[Fact]
		public void LeavingTheStreetEdgeBouncesTheCarBackAndCostsHealth()
		{
			var level = Play();
			// At x = 2.5 the car is pushed back to about 1.8 and loses 1 health. It is steered the
			// other way and the edge effect emits 10 particles.
			level.car.transform.position = new Vector3(2.5f, 0f, level.car.transform.position.z);
			EngineHost.Frame();
			Assert.Equal(1.8f, level.car.transform.position.x, 1);
			Assert.Equal(99f, level.car.health);
			Assert.Equal(-20f, PlayerPrefs.GetFloat("Rotate"));
			Assert.Equal(10, level.controller.streetEdgeEffect.Find("Particle").GetComponent<ParticleSystem>().emitted);
			// The left edge mirrors this to about −1.8, and the second hit takes health from 99 to
			// 98.
			level.car.transform.position = new Vector3(-2.5f, 0f, level.car.transform.position.z);
			EngineHost.Frame();
			Assert.Equal(-1.8f, level.car.transform.position.x, 1);
			Assert.Equal(98f, level.car.health);
		}

		[Fact]
		public void ObstaclesSpawnAheadFromTheWeightedListThenAPickup()
		{
			// Level.Build is called directly here, so the 400 frames include the start delay.
			PlayerPrefs.SetInt("TutorialDisplay", 1);
			var level = Level.Build(1);
			var never = Scenes.Prefab("Tree", "Tree").transform;
			// An extra entry with spawn chance 0 must never be picked, so no "Tree" may appear.
			level.controller.spawnObstacles = level.controller.spawnObstacles.Append(new Types.Spawn { spawnObject = never, spawnChance = 0 }).ToArray();
			// With a pickup rate of 2, every pickup follows two non-pickups. The total of zombies
			// and obstacles therefore lies between 2 × pickups and 2 × pickups + 2; for example 4
			// pickups allow 8 to 10.
			level.controller.spawnPickupRate = 2;
			EngineHost.Frames(400);
			var spawned = Object.FindSceneObjectsOfType(typeof(Transform)).Cast<Transform>().Select(t => t.gameObject.name).ToList();
			Assert.DoesNotContain("Tree", spawned);
			var pickups = spawned.Where(n => n == "TurretPickup" || n == "FuelCan" || n == "HealthPack").ToList();
			int zombies = spawned.Count(n => n == "Zombie"), obstacles = spawned.Count(n => n == "Barrel" || n == "Rock" || n == "Barrier");
			// Pickups come in a fixed turret, fuel, health cycle, which starts over after the
			// health pack.
			Assert.Equal(new[] { "TurretPickup", "FuelCan", "HealthPack", "TurretPickup" }, pickups.Take(4));
			Assert.InRange(zombies + obstacles, 2 * pickups.Count, 2 * pickups.Count + 2);
			Assert.True(zombies > obstacles);
			// The newest turret pickup must sit on the road (x within ±2) and ahead of the car.
			var last = Object.FindSceneObjectsOfType(typeof(TurretPickup1)).Cast<TurretPickup1>().Last().transform.position;
			Assert.InRange(last.x, -2f, 2f);
			Assert.True(last.z > level.car.transform.position.z);
		}

		[Fact]
		public void ScoreEarnsBrainsBonusesAndLevelUps()
		{
			var level = Play();
			var c = level.controller;
			// 250 points shows "250" and stores 2 brains.
			c.ChangeScore(250);
			Assert.Equal("250", c.scoreText.GetComponent<Text>().text);
			Assert.Equal(2, PlayerPrefs.GetInt("ZombieBrainsEarned"));
			// Another 300 points, 550 in all, raises the car's speed to 5.1.
			c.ChangeScore(300);
			Assert.Equal(5.1f, level.car.speed, 3);
			// The loop index carries on from the two calls above. Further zero-point calls show
			// the first bonus and raise stored brains to 15. Ten more show the second bonus and
			// add 50, giving 65.
			for (int i = 3; i < 10; i++)
				c.ChangeScore(0);
			Assert.True(c.bonus10.activeSelf);
			Assert.Equal(15, PlayerPrefs.GetInt("ZombieBrainsEarned"));
			for (int i = 10; i < 20; i++)
				c.ChangeScore(0);
			Assert.True(c.bonus50.activeSelf);
			Assert.Equal(65, PlayerPrefs.GetInt("ZombieBrainsEarned"));
			// A speed just under 8 plus a 500-point level-up switches the stored vehicle sound to
			// 2.
			level.car.speed = 7.95f;
			c.ChangeScore(500);
			Assert.Equal(2, PlayerPrefs.GetInt("VehicleSound"));
		}

		[Fact]
		public void ThePauseButtonPausesAndResumes()
		{
			var level = Play();
			// Cancel pauses by setting timeScale to 0. It stores GamePaused, shows the pause
			// canvas and hides the game canvas, so the car's z stays fixed for 10 frames.
			EngineHost.SetInput(buttonsDown: "Cancel");
			EngineHost.Frame();
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("GamePaused"));
			Assert.True(level.controller.pauseCanvas.gameObject.activeSelf);
			Assert.False(level.controller.gameCanvas.activeSelf);
			float z = level.car.transform.position.z;
			EngineHost.Frames(10);
			Assert.Equal(z, level.car.transform.position.z);
			// A second Cancel resumes at timeScale 1 and clears both the flag and the pause
			// canvas.
			EngineHost.SetInput(buttonsDown: "Cancel");
			EngineHost.Frame();
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(0, PlayerPrefs.GetInt("GamePaused"));
			Assert.False(level.controller.pauseCanvas.gameObject.activeSelf);
		}

		[Fact]
		public void TheChosenVehicleIsShownWithItsSize()
		{
			// Vehicle 3 shows with its oil-tanker part and stores size 1. Vehicle 18 stores size
			// 0.
			PlayerPrefs.SetInt("MakeActiveVehicle", 3);
			var c = Play().controller;
			Assert.False(c.vehicle1.activeSelf);
			Assert.True(c.vehicle3.activeSelf);
			Assert.True(c.oiltanker1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("VehicleSize"));
			Scenes.Reset();
			PlayerPrefs.SetInt("MakeActiveVehicle", 18);
			c = Play().controller;
			Assert.True(c.vehicle18.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("VehicleSize"));
		}

		[Fact]
		public void EachLevelsMarkerStoresItsLevel()
		{
			for (int n = 1; n <= 10; n++)
			{
				Scenes.Reset();
				Play(n);
				Assert.Equal(n, PlayerPrefs.GetInt("ActiveLevel"));
			}
		}

		[Fact]
		public void EscapingTheHordeSavesTheResultsAndOpensTheNextLevel()
		{
			// The level starts with 1 stored star and 40 brains, so the checks can show that both
			// are raised.
			PlayerPrefs.SetInt("Level1StarsEarned", 1);
			PlayerPrefs.SetInt("TotalZombieBrainsEarned", 40);
			var level = Play();
			var c = level.controller;
			// The fuel and health calls each count as one pickup in the saved totals below.
			c.ChangeScore(3100);
			c.ChangeFuel(100f);
			c.ChangeHealth(50f);
			// Moving the car to z = 251 triggers the escape at once. The game-over text shows,
			// time slows to 0.2 and EscapedHorde is stored.
			level.car.transform.position = new Vector3(0f, 0f, 251f);
			EngineHost.Frame();
			Assert.True(c.gameovertext1.activeSelf);
			Assert.Equal(0.2f, Time.timeScale);
			Assert.Equal(1, PlayerPrefs.GetInt("EscapedHorde"));
			// The results canvas appears after more than 600 frames and by 605.
			EngineHost.Frames(600);
			Assert.False(c.gameOverCanvas.gameObject.activeSelf);
			EngineHost.Frames(5);
			Assert.True(c.gameOverCanvas.gameObject.activeSelf);
			Assert.Equal(3100, PlayerPrefs.GetInt("Score"));
			Assert.Equal(3100, PlayerPrefs.GetInt("Level1HighScore"));
			Assert.Equal("3100", Find(c, "Base/TextHighScore").text);
			// 3100 points earns 2 stars, which raises the stored 1. It also earns 31 brains, added
			// to the 40, and counts 31 zombies destroyed.
			Assert.Equal("Stars Earned 2", Find(c, "Base/AmountOfStarsEarned1").text);
			Assert.Equal(2, PlayerPrefs.GetInt("Level1StarsEarned"));
			Assert.Equal(40 + 31, PlayerPrefs.GetInt("TotalZombieBrainsEarned"));
			Assert.Equal(31, PlayerPrefs.GetInt("TotalZombiesDestroyed"));
			Assert.Equal(1, PlayerPrefs.GetInt("FuelCansCollected"));
			Assert.Equal(1, PlayerPrefs.GetInt("HealthPacksCollected"));
			Assert.True(PlayerPrefs.GetFloat("DistanceTravelled") > 0f);
			Assert.Contains(c.soundGameOver, EngineHost.ClipsPlayed);
			Assert.True(c.menumusic1.activeSelf);
			// The score goes to the leaderboard through a call that Social.Calls records.
			Assert.Contains("ReportScore HIGH_SCORE_LEADERBOARD_ID 3100", Social.Calls);
			// Escaping level 1 opens level 2 and stores the flag for the unlocked popup.
			Assert.Equal(1, PlayerPrefs.GetInt("PopupLevelUnlocked"));
			Assert.Equal(1, PlayerPrefs.GetInt("Level2"));
			Assert.Equal(1, PlayerPrefs.GetInt("PopUpOn"));
		}

		[Fact]
		public void RunningOverZombiesObstaclesAndPickupsScoresDamagesAndRefills()
		{
			var level = Play();
			var c = level.controller;
			// Meet places an object 0.6 ahead of the car. It then runs up to 10 collide-and-frame
			// rounds until the object is destroyed, and fails if the object is still there.
			void Meet(Transform prefab)
			{
				var thing = Object.Instantiate(prefab);
				thing.position = level.car.transform.position + Vector3.forward * 0.6f;
				for (int i = 0; i < 10 && thing; i++)
				{
					level.Collide();
					EngineHost.Frame();
				}
				Assert.False(thing);
			}
			// The first obstacle entry gives 100 points and 1 brain. The second costs 5 health and
			// counts one barrel.
			Meet(c.spawnObstacles[0].spawnObject);
			Assert.Equal(100, c.score);
			Assert.Equal(1, PlayerPrefs.GetInt("ZombieBrainsEarned"));
			Meet(c.spawnObstacles[1].spawnObject);
			Assert.Equal(95f, level.car.health);
			Assert.Equal(1, PlayerPrefs.GetInt("BarrelsDestroyed"));
			// Entries 1 and 2 of the pickup list are the fuel can and the health pack. They take
			// fuel from 50 to above 99 and bring health back to 100.
			level.car.fuel = 50f;
			Meet(c.spawnPickups[1]);
			Meet(c.spawnPickups[2]);
			Assert.True(level.car.fuel > 99f);
			Assert.Equal(100f, level.car.health);
			// The pickup counts are saved only at the ending, so the run is escaped first.
			level.car.transform.position = new Vector3(0f, 0f, 251f);
			EngineHost.Frames(610);
			Assert.Equal(1, PlayerPrefs.GetInt("FuelCansCollected"));
			Assert.Equal(1, PlayerPrefs.GetInt("HealthPacksCollected"));
		}

		/// <summary>Runs level 1 to its escape ending with the given score.</summary>
		static ZDGGameController Escape(int score)
		{
			var level = Play();
			level.controller.ChangeScore(score);
			level.car.transform.position = new Vector3(0f, 0f, 251f);
			EngineHost.Frames(610);
			return level.controller;
		}

		[Fact]
		public void StarsFollowTheThresholdsAndAreOnlyRaised()
		{
			// 1500 points gives 0 stars, 3000 gives 2 and 4500 gives 3. Elsewhere, 1600 and 2000
			// give 1.
			Assert.Equal("Stars Earned 0", Find(Escape(1500), "Base/AmountOfStarsEarned1").text);
			Scenes.Reset();
			Assert.Equal("Stars Earned 2", Find(Escape(3000), "Base/AmountOfStarsEarned1").text);
			Scenes.Reset();
			Assert.Equal("Stars Earned 3", Find(Escape(4500), "Base/AmountOfStarsEarned1").text);
			Assert.Equal(3, PlayerPrefs.GetInt("Level1StarsEarned"));
			Assert.Equal(4500, PlayerPrefs.GetInt("Level1HighScore"));
			// There is no reset before this run, so a weaker run shows its own 1 star but keeps
			// the stored 3 stars and the 4500 high score.
			Escape(2000);
			Assert.Equal(1, PlayerPrefs.GetInt("AmountOfStars"));
			Assert.Equal(3, PlayerPrefs.GetInt("Level1StarsEarned"));
			Assert.Equal(4500, PlayerPrefs.GetInt("Level1HighScore"));
		}

		[Fact]
		public void RunningOutOfFuelBringsTheHordeAndADoubleTapBlowsTheCarUp()
		{
			var level = Play();
			var c = level.controller;
			// Fuel of 0.5 runs out within 30 frames. That brings the horde and counts one FuelOut,
			// and 10 frames later the double-tap prompt shows.
			level.car.fuel = 0.5f;
			EngineHost.Frames(30);
			Assert.True(c.fuelemptyhorde1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("FuelOut"));
			EngineHost.Frames(10);
			Assert.True(level.doubleTap.gameObject.activeSelf);
			// Two taps 20 frames apart do not count as a double tap. Two taps on consecutive
			// frames do: they store 2 and play the sound.
			EngineHost.SetInput(mouseDown: true);
			EngineHost.Frame();
			EngineHost.Frames(20);
			EngineHost.SetInput(mouseDown: true);
			EngineHost.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("DoubleTap"));
			EngineHost.SetInput(mouseDown: true);
			EngineHost.Frame();
			EngineHost.SetInput(mouseDown: true);
			EngineHost.Frame();
			Assert.Contains(c.doubletapsound1, EngineHost.ClipsPlayed);
			Assert.Equal(2, PlayerPrefs.GetInt("DoubleTap"));
			Vector3 camera = level.camera.transform.position;
			// About a second later the stored value reaches 3. The explosion adds 500 points,
			// shakes the camera with iTween and spawns "Explosion".
			EngineHost.Frames(62);
			Assert.Equal(3, PlayerPrefs.GetInt("DoubleTap"));
			Assert.Equal(500, c.score);
			Assert.NotNull(level.camera.GetComponent<iTween>());
			Assert.NotNull(GameObject.Find("Explosion"));
			EngineHost.Frames(10);
			// After the blast the car stays still, and once the results canvas shows the camera
			// shake is gone.
			Vector3 stopped = level.car.transform.position;
			EngineHost.Frames(590);
			Assert.Equal(stopped, level.car.transform.position);
			Assert.True(c.gameOverCanvas.gameObject.activeSelf);
			Assert.Null(level.camera.GetComponent<iTween>());
			Assert.Equal(500, PlayerPrefs.GetInt("Score"));
		}

		[Fact]
		public void TheCarDestroyedAtNoHealthEndsTheLevelAfterTheDelay()
		{
			var level = Play();
			// With 1 health, one edge hit at x = 3 destroys the car. This stores VehicleDestroyed
			// and slows time to 0.2.
			level.car.health = 1f;
			level.controller.ChangeScore(1600);
			level.car.transform.position = new Vector3(3f, 0f, level.car.transform.position.z);
			EngineHost.Frame();
			Assert.False(level.car);
			Assert.Equal(1, PlayerPrefs.GetInt("VehicleDestroyed"));
			Assert.Equal(0.2f, Time.timeScale);
			// The results canvas appears after more than 290 frames and by 310, sooner than after
			// an escape. 1600 points saves 1 star.
			EngineHost.Frames(290);
			Assert.False(level.controller.gameOverCanvas.gameObject.activeSelf);
			EngineHost.Frames(20);
			Assert.True(level.controller.gameOverCanvas.gameObject.activeSelf);
			Assert.Equal(1600, PlayerPrefs.GetInt("Score"));
			Assert.Equal(1, PlayerPrefs.GetInt("Level1StarsEarned"));
		}
	}
}
