/*
 * Drives single game scripts, or a whole level 1, on a fresh scene through EngineHost. It runs
 * frames, touches between two objects, clicks and mouse input, then checks positions, active
 * flags, Time.timeScale and PlayerPrefs keys. Many effects show only as PlayerPrefs keys, so tests
 * set a key to drive a piece and read one back to see what it did. Player and Play are the shared
 * set-ups: a van tagged Player, or a built level that is already running.
 */
using UnityEngine;
using Xunit;
using ZombieDriveExample;
using ZombieDriveGame;

namespace ZombieDriveTests
{
	/// <summary>The pieces of a level: pickups, the turret, the zombies, triggers, the tutorial, sounds and counters.</summary>
	public class LevelPiecesTests : EngineTest
	{
		/// <summary>
		/// Scripts that react to the player get this tagged van; untagged objects such as Rock
		/// stand for anything else.
		/// </summary>
		static GameObject Player()
		{
			var car = Scenes.Make("ZombieVan");
			car.tag = "Player";
			return car;
		}

		/// <summary>
		/// TutorialDisplay 1 skips the tutorial, as the tutorial test's second half shows, and
		/// MakeActiveVehicle picks the vehicle by number; the level has run 61 frames before it is
		/// returned.
		/// </summary>
		static Level Play(int vehicle)
		{
			PlayerPrefs.SetInt("TutorialDisplay", 1);
			PlayerPrefs.SetInt("MakeActiveVehicle", vehicle);
			var level = Level.Build(1);
			EngineHost.Frames(61);
			return level;
		}

		[Fact]
		public void ATurretPickupScoresAndShowsTheTurretUntilItsTimeRunsOut()
		{
			var level = Play(2);
			var pickup = Object.Instantiate(level.controller.spawnPickups[0]).gameObject;
			EngineHost.Frame();
			EngineHost.Touch(pickup, level.car.gameObject);
			// Score and TurretCount change during Touch itself, with no frame run in between.
			Assert.Equal(100, level.controller.score);
			Assert.Equal(1, PlayerPrefs.GetInt("TurretCount"));
			// Destroy only queues the pickup, so it reads as gone only after the next frame.
			EngineHost.Frame();
			Assert.False(pickup);
			Assert.True(level.controller.turret1.activeSelf);
			Assert.Equal(1.2f, level.controller.turret1.transform.position.y);
			// At a timeScale of 0.2 the turret is off after 302 frames and still on 298 frames
			// after a second pickup. Its time therefore runs out between those two counts, even
			// though game time moves at a fifth of the speed.
			Time.timeScale = 0.2f;
			EngineHost.Frames(5 * 60 + 2);
			Assert.False(level.controller.turret1.activeSelf);
			Assert.Equal(0, PlayerPrefs.GetInt("TurretActive"));
			EngineHost.Touch(Object.Instantiate(level.controller.spawnPickups[0]).gameObject, level.car.gameObject);
			EngineHost.Frames(5 * 60 - 2);
			Assert.True(level.controller.turret1.activeSelf);
			EngineHost.Frames(4);
			Assert.False(level.controller.turret1.activeSelf);
		}

		[Fact]
		public void TouchingAnythingButThePlayerLeavesAPickup()
		{
			var pickup = Scenes.Make("Pickup").AddComponent<TurretPickup1>();
			EngineHost.Frame();
			// A touch from an untagged Rock is expected to leave the pickup in place and
			// TurretActive at 0.
			EngineHost.Touch(pickup.gameObject, Scenes.Make("Rock"));
			EngineHost.Frame();
			Assert.True(pickup);
			Assert.Equal(0, PlayerPrefs.GetInt("TurretActive"));
		}

		[Fact]
		public void TheTurretAimsAtAZombieAndItsBulletHitsIt()
		{
			var trigger = Scenes.Script<TurretTrigger1>("TurretTrigger");
			var bullet = Scenes.Script<TurretBullet1>("Bullet");
			var zombie = Scenes.Make("Zombie");
			zombie.tag = "Zombie";
			zombie.transform.position = new Vector3(1f, 0f, 8f);
			EngineHost.Frame();
			// A touch from a Zombie-tagged object moves the turret's target onto it, shows the
			// bullet and sets TargetedObject to 1; the bullet's touch later clears that key.
			EngineHost.Touch(trigger.gameObject, zombie);
			Assert.Equal(zombie.transform.position, trigger.turrettarget1.transform.position);
			Assert.True(trigger.turretbullet1.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("TargetedObject"));
			EngineHost.Touch(bullet.gameObject, zombie);
			EngineHost.Frame();
			Assert.False(zombie);
			Assert.Equal(0, PlayerPrefs.GetInt("TargetedObject"));
			// Anything not tagged Zombie entering the trigger hides the bullet.
			EngineHost.Touch(trigger.gameObject, Scenes.Make("Scenery"));
			Assert.False(trigger.turretbullet1.activeSelf);
		}

		[Fact]
		public void TheHordeWakesRunsAtTheVanAndAttacks()
		{
			var car = Player();
			car.transform.position = new Vector3(0f, 0f, 10f);
			var waker = Scenes.Script<ZombieAI1>("Horde");
			var runner = Scenes.Make("Zombie").AddComponent<Animator>().gameObject.AddComponent<ZombieAI2>();
			// With no touch yet, six frames show the horde's doubletap1 while the runner stays
			// idle at the origin.
			EngineHost.Frames(6);
			Assert.True(waker.doubletap1.activeSelf);
			Assert.Equal("Idle", runner.zombierun.state);
			Assert.Equal(Vector3.zero, runner.transform.position);
			// The van's touch sets FuelEmptyHorde at once; two frames later the runner is running
			// and has moved about 0.03 toward the van at z = 10.
			EngineHost.Touch(waker.gameObject, car);
			Assert.Equal(1, PlayerPrefs.GetInt("FuelEmptyHorde"));
			EngineHost.Frames(2);
			Assert.Equal("Running", runner.zombierun.state);
			Assert.Equal(0.03f, runner.transform.position.z, 3);
			EngineHost.Touch(runner.gameObject, car);
			EngineHost.Frame();
			Assert.Equal("Attacking", runner.zombierun.state);
			var blast = Scenes.Make("Blast");
			blast.tag = "ZombieVanExplosion";
			// A touch from an object tagged ZombieVanExplosion removes the zombie after the
			// following frame.
			EngineHost.Touch(runner.gameObject, blast);
			EngineHost.Frame();
			Assert.False(runner);
		}

		[Fact]
		public void AChasingZombieStopsWhilePausedAndGoesAtGameOver()
		{
			var car = Player();
			car.transform.position = new Vector3(0f, 0f, 10f);
			var chaser = Scenes.Make("Zombie").AddComponent<Animator>().gameObject.AddComponent<ZombieAI4>();
			// With zombieanimpoint1 set to 1, the chaser runs from its first frame without a
			// wake-up touch and reaches z of about 0.06.
			chaser.zombieanimpoint1 = 1;
			EngineHost.Frame();
			Assert.Equal(0.06f, chaser.transform.position.z, 3);
			Assert.Equal("Running", chaser.zombierun.state);
			// GamePaused 1 holds it at 0.06 for two frames; after the key is cleared, the touch
			// below starts the attack.
			PlayerPrefs.SetInt("GamePaused", 1);
			EngineHost.Frames(2);
			Assert.Equal(0.06f, chaser.transform.position.z, 3);
			PlayerPrefs.SetInt("GamePaused", 0);
			EngineHost.Touch(chaser.gameObject, car);
			EngineHost.Frame();
			Assert.Equal("Attacking", chaser.zombierun.state);
			PlayerPrefs.SetInt("GameOver", 1);
			EngineHost.Frame();
			Assert.False(chaser);
		}

		[Fact]
		public void AWalkerTurnsAroundAndWalks()
		{
			var walker = Scenes.Make("Zombie").AddComponent<ZombieAI3>();
			// After 60 frames the walker faces y = 180 and has moved to z of about -0.5, along its
			// turned direction.
			EngineHost.Frames(60);
			Assert.Equal(180f, walker.transform.localEulerAngles.y);
			Assert.Equal(-0.5f, walker.transform.position.z, 2);
		}

		[Fact]
		public void SlowMotionLastsItsTimeInRealSeconds()
		{
			var slowMo = Scenes.Make("SlowMo").AddComponent<SlowMoTrigger1>();
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt("SlowMo"));
			EngineHost.Touch(slowMo.gameObject, Scenes.Make("Rock"));
			Assert.Equal(1f, Time.timeScale);
			EngineHost.Touch(slowMo.gameObject, Player());
			Assert.Equal(0.4f, Time.timeScale);
			// The value is still 0.4 after 110 frames and back to 1 after 12 more, so the slow
			// motion ends between frames 111 and 122 after the touch.
			EngineHost.Frames(110);
			Assert.Equal(0.4f, Time.timeScale);
			EngineHost.Frames(12);
			Assert.Equal(1f, Time.timeScale);
			EngineHost.Touch(slowMo.gameObject, Player());
			// A timeScale of 0 set after the touch is expected to stay 0 past those 122 frames, so
			// the end of the slow motion does not overwrite it.
			Time.timeScale = 0f;
			EngineHost.Frames(125);
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void TheFirstPlayOfLevelOneShowsTheTutorialOnce()
		{
			// Fresh PlayerPrefs leave TutorialDisplay at 0, so level 1 opens on tutorial1, with
			// the game canvas hidden and time slowed to 0.04.
			var level = Level.Build(1);
			var c = level.controller;
			EngineHost.Frames(2);
			Assert.True(c.tutorial1.activeSelf);
			Assert.False(c.gameCanvas.activeSelf);
			Assert.Equal(0.04f, Time.timeScale);
			var tutorial1 = c.tutorial1.GetComponent<Tutorial1>();
			EngineHost.Click(c.tutorial1);
			Assert.False(tutorial1.zombiehand1.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			// 201 frames after the click the tutorial's text1 is shown; the tutorial trigger then
			// slows time again and brings up tutorial2.
			EngineHost.Frames(201);
			Assert.True(tutorial1.text1.activeSelf);
			EngineHost.Touch(c.tutorialtrigger1, level.car.gameObject);
			Assert.Equal(0.04f, Time.timeScale);
			EngineHost.Frames(2);
			Assert.True(c.tutorial2.activeSelf);
			Assert.Equal(1, PlayerPrefs.GetInt("TutorialDisplay"));
			EngineHost.Click(c.tutorial2);
			Assert.False(c.tutorial2.activeSelf);
			Assert.True(c.gameCanvas.activeSelf);
			Assert.Equal(1f, Time.timeScale);
			EngineHost.Frame();
			Assert.NotNull(GameObject.Find("ReadyGo"));

			// The second build starts from a reset scene with TutorialDisplay already 1, as after
			// the first play. No tutorial or trigger shows, and ReadyGo comes straight away.
			Scenes.Reset();
			PlayerPrefs.SetInt("TutorialDisplay", 1);
			c = Level.Build(1).controller;
			EngineHost.Frames(2);
			Assert.False(c.tutorial1.activeSelf);
			Assert.False(c.tutorialtrigger1.activeSelf);
			Assert.NotNull(GameObject.Find("ReadyGo"));
		}

		[Fact]
		public void TheEngineSoundFollowsTheSpeedLevel()
		{
			var sounds = Scenes.Script<VehicleSounds1>("Van");
			EngineHost.Frame();
			Assert.True(sounds.lowsound1.activeSelf);
			// VehicleSound 3 swaps the low engine sound for the high one; 0 turns the high sound
			// off again.
			PlayerPrefs.SetInt("VehicleSound", 3);
			EngineHost.Frame();
			Assert.False(sounds.lowsound1.activeSelf);
			Assert.True(sounds.hisound1.activeSelf);
			PlayerPrefs.SetInt("VehicleSound", 0);
			EngineHost.Frame();
			Assert.False(sounds.hisound1.activeSelf);
		}

		[Fact]
		public void RotateEasesTowardTheSteeringAndFollowTracksItsTarget()
		{
			var body = Scenes.Make("Body").AddComponent<Rotate1>();
			var follow = Scenes.Script<Follow1>("Shadow");
			follow.targety = 0.5f;
			follow.target.transform.position = new Vector3(1f, 3f, 7f);
			// A steering value of -20 ends as 340, because the eulerAngles setter wraps angles
			// into 0 to 360. Follow takes its target's x and z but holds y at targety.
			PlayerPrefs.SetFloat("Rotate", -20f);
			EngineHost.Frames(120);
			Assert.Equal(340f, body.transform.eulerAngles.y, 0);
			Assert.Equal(new Vector3(1f, 0.5f, 7f), follow.transform.position);
		}

		[Fact]
		public void EachWreckStartedCountsForTheStats()
		{
			Scenes.Make("Barrel").AddComponent<BarrelCount1>();
			Scenes.Make("Barrel").AddComponent<BarrelCount1>();
			Scenes.Make("Barrier").AddComponent<BarrierCount1>();
			Scenes.Make("Rock").AddComponent<RockCount1>();
			// Each counter adds one on its first frame, so two barrels give 2.
			EngineHost.Frame();
			Assert.Equal(2, PlayerPrefs.GetInt("BarrelsDestroyed"));
			Assert.Equal(1, PlayerPrefs.GetInt("BarriersDestroyed"));
			Assert.Equal(1, PlayerPrefs.GetInt("RocksDestroyed"));
		}

		[Fact]
		public void ZombiesAreRemovedOnTheirFlags()
		{
			var walker = Scenes.Make("Zombie").AddComponent<RemoveZombies1>();
			var horde = Scenes.Make("Zombie").AddComponent<RemoveZombies2>();
			EngineHost.Frame();
			// DoubleTap removes only the RemoveZombies2 zombie; the RemoveZombies1 zombie waits
			// for the RemoveZombies key.
			PlayerPrefs.SetInt("DoubleTap", 1);
			EngineHost.Frame();
			Assert.True(walker);
			Assert.False(horde);
			PlayerPrefs.SetInt("RemoveZombies", 1);
			EngineHost.Frame();
			Assert.False(walker);
		}

		[Fact]
		public void FadesScrollsAndTheDraggedCamera()
		{
			var pulse = Scenes.Make("Pulse").AddComponent<Renderer>().gameObject.AddComponent<FadeInAndOut1>();
			var fade = Scenes.Make("Fade").AddComponent<Renderer>().gameObject.AddComponent<FadeInAndOut2>();
			var scroll = Scenes.Make("Road").AddComponent<Renderer>().gameObject.AddComponent<ScrollUV>();
			var camera = Scenes.Make("MainCamera").AddComponent<Camera>();
			camera.gameObject.tag = "MainCamera";
			camera.transform.position = new Vector3(5f, 0f, -12f);
			var drag = camera.gameObject.AddComponent<DragCamera1>();
			// After 30 frames the fade's alpha is 1 - 29 * 0.03 = 0.13, so it drops 0.03 on 29 of
			// the 30 frames. The pulse falls at the same rate from 0.7, and the road's texture
			// offset is half of Time.time.
			EngineHost.Frames(30);
			Assert.Equal(1f - 29 * 0.03f, fade.GetComponent<Renderer>().material.color.a, 3);
			Assert.Equal(0.7f - 29 * 0.03f, pulse.GetComponent<Renderer>().material.color.a, 3);
			Assert.Equal(Time.time * 0.5f, scroll.GetComponent<Renderer>().material.mainTextureOffset.x, 3);
			// Mouse down at x = 400 starts the drag; holding at 300 then moves the camera from x =
			// 5 to 6, one unit per 100 pixels, against the mouse.
			EngineHost.SetInput(mouseDown: true, mousePosition: new Vector3(400f, 0f, 0f));
			EngineHost.Frame();
			Assert.Equal(1, PlayerPrefs.GetInt("MouseDragged"));
			EngineHost.SetInput(mouseHeld: true, mousePosition: new Vector3(300f, 0f, 0f));
			EngineHost.Frame();
			Assert.Equal(6f, camera.transform.position.x, 3);
			// At that rate, the move to 1000 would take the camera to x = -1, but the test expects
			// it held at 0.
			EngineHost.SetInput(mouseHeld: true, mousePosition: new Vector3(1000f, 0f, 0f));
			EngineHost.Frame();
			Assert.Equal(new Vector3(0f, 0f, -12f), camera.transform.position);
			EngineHost.SetInput(mouseUp: true);
			EngineHost.Frame();
			Assert.Equal(0, PlayerPrefs.GetInt("MouseDragged"));
		}

		[Fact]
		public void LightingSetsTheQualityLevel()
		{
			Scenes.Make("Lighting").AddComponent<Lighting1>();
			// Without RealTimeLighting the quality level is 6; with it set to 1, the level is 1.
			EngineHost.Frame();
			Assert.Equal(6, EngineHost.QualityLevel);
			PlayerPrefs.SetInt("RealTimeLighting", 1);
			EngineHost.Frame();
			Assert.Equal(1, EngineHost.QualityLevel);
		}
	}
}
