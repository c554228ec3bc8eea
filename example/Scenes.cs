/*
 * Builds in memory the objects that the game's scenes would hold, so that Program can run the
 * game's scripts under EngineHost. Reset has to come first, and Make, Prefab and Fill are the
 * pieces the builders use. Each builder sets by hand the fields whose wiring matters, then calls
 * Fill so that every field still null gets a placeholder. LevelSelect returns the star script of
 * scene 3, and Level.Build returns the handles that Program drives a level through. Level.Collide
 * stands in for the physics by touching each trigger that is near the car.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using ZombieDriveGame;

namespace ZombieDriveExample
{
	/// <summary>
	/// Builds the objects of the game's scenes from the project's own scripts and sets their fields,
	/// as the Unity scenes would. The scenes themselves are not written; the example and the tests
	/// share these builders.
	/// </summary>
	public static class Scenes
	{
		/// <summary>The build scenes by index: the menus, the level select (3), the levels (4 to 13), settings, vehicle select, stats, shop.</summary>
		public static readonly string[] Names = new[] { "Title", "StartMenu", "Scene2", "LevelSelect" }
			.Concat(Enumerable.Range(1, 10).Select(n => "Level" + n))
			.Concat(new[] { "Settings", "VehicleSelect", "Stats", "Shop" }).ToArray();

		/// <summary>
		/// Indexed by level number minus one: LevelSelect puts SelectButtons[n - 1] on the object
		/// Level{n}Button, which is the name Program finds and clicks, so the order must stay level
		/// 1 to level 10.
		/// </summary>
		public static readonly Type[] SelectButtons = { typeof(LevelOneSelectButton), typeof(LevelTwoSelectButton), typeof(LevelThreeSelectButton),
			typeof(LevelFourSelectButton), typeof(LevelFiveSelector), typeof(LevelSixSelector), typeof(LevelSevenSelector),
			typeof(LevelEightSelector), typeof(LevelNineSelector), typeof(LevelTenSelectButton) };

		/// <summary>A clean engine: no objects, empty PlayerPrefs, the game's build scenes.</summary>
		public static void Reset()
		{
			// This must come before EngineHost.Reset, which names the active scene 0 through
			// SceneManager.SceneAt, and SceneAt reads SceneNames.
			EngineHost.SceneNames = Names;
			EngineHost.Reset();
		}

		/// <summary>
		/// The object is parented before it is activated, so an object made under an inactive
		/// parent stays inactive in the hierarchy even when active is true.
		/// </summary>
		public static GameObject Make(string name, Transform parent = null, bool active = true)
		{
			var g = new GameObject(name);
			g.transform.parent = parent;
			g.SetActive(active);
			return g;
		}

		/// <summary>A template that Instantiate copies into the scene.</summary>
		public static GameObject Prefab(string name, string tag, params Type[] components)
		{
			// The tag is set while the object is still a scene object; MakePrefab then takes it
			// and its children out of EngineHost's list.
			var g = new GameObject(name, components) { tag = tag };
			return EngineHost.MakePrefab(g);
		}

		/// <summary>
		/// The object made here is active; active names only those GameObject and Transform fields
		/// that Fill should leave active.
		/// </summary>
		public static T Script<T>(string name, params string[] active) where T : Component => Fill(Make(name).AddComponent<T>(), active);

		/// <summary>
		/// Gives each unset public field of the script an object named after the field: a GameObject
		/// or Transform (inactive unless named in active), a component on its own object, or a clip.
		/// </summary>
		public static T Fill<T>(T script, params string[] active) where T : Component
		{
			// Only fields that are still null are filled, so values set before the call are kept;
			// value-type fields are never null, and strings or arrays that are null match no
			// branch and stay null.
			foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
			{
				// Transform is a Component, so it has to be tested before the general Component
				// branch, which would otherwise add a second Transform. A component gets a new
				// active object whatever active says.
				if (field.FieldType == typeof(GameObject))
					field.SetValue(script, Make(field.Name, null, active.Contains(field.Name)));
				else if (field.FieldType == typeof(Transform))
					field.SetValue(script, Make(field.Name, null, active.Contains(field.Name)).transform);
				else if (typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(script, Make(field.Name).AddComponent(field.FieldType));
				else if (field.FieldType == typeof(AudioClip))
					field.SetValue(script, new AudioClip(field.Name));
			}
			// The script is returned so that a call can chain, as in
			// Fill(...).closelevellockedpopup = popup.
			return script;
		}

		/// <summary>
		/// An unknown name makes GetField return null, and the call then throws; a field of another
		/// type fails the cast.
		/// </summary>
		public static GameObject Field(this object script, string name) => (GameObject)script.GetType().GetField(name).GetValue(script);

		/// <summary>
		/// The level select (scene 3): the stars and locks, a select button per level, a lock button on
		/// each lock icon, and the level-locked popup with its unlock-now button.
		/// </summary>
		public static AmountOfStars1 LevelSelect()
		{
			// Range(2, 9) gives 2 to 10, so the nine lock icons level2unlocked to level10unlocked
			// start active and level 1 has none; ShowLevelSelect counts a level as open when its
			// lock is inactive.
			var stars = Script<AmountOfStars1>("AmountOfStars", Enumerable.Range(2, 9).Select(n => $"level{n}unlocked").ToArray());
			var popup = Make("LevelLockedPopup", null, false);
			var unlockNow = popup.AddComponent<LevelUnlockNowButton1>();
			unlockNow.closelevellockedpopup = popup;
			var unlocked = Make("LevelUnlockedPopup", null, false).AddComponent<LevelUnlocked2>();
			// The assignment runs right to left: the LevelUnlocked2 object becomes
			// unlockNow.newlevelunlocked1 and then unlocked.levellockedpopup1.
			unlocked.levellockedpopup1 = unlockNow.newlevelunlocked1 = unlocked.gameObject;
			unlocked.menu1 = unlockNow.menu1 = Make("Menu");
			unlocked.canvasmenu1 = unlockNow.canvasmenu1 = Make("CanvasMenu");
			// Fill runs after the hand-set fields, so it adds placeholders only for what is still
			// missing.
			Fill(unlockNow);
			// The assignment after Fill replaces the placeholder that Fill made for
			// closelevellockedpopup.
			Fill(popup.AddComponent<CloseLevelLockedPopup1>()).closelevellockedpopup = popup;
			for (int n = 2; n <= 10; n++)
			{
				// LockedLevelButton1 acts only while mouse 0 is held, which EngineHost.Click
				// provides; it stores this level under LevelToUnlock and opens the shared popup.
				var button = Field(stars, $"level{n}unlocked").AddComponent<LockedLevelButton1>();
				button.level = n;
				button.levellockedpopup1 = popup;
			}
			for (int n = 1; n <= 10; n++)
				Make($"Level{n}Button").AddComponent(SelectButtons[n - 1]);
			Fill(Make("StatsButton").AddComponent<StatsButtonUnlock1>());
			return stars;
		}
	}

	/// <summary>A level scene: the controller, its car, the camera, the canvases, the results and the level's pieces.</summary>
	public class Level
	{
		static readonly Type[] Markers = { typeof(LevelOneMarker), typeof(LevelTwoMarker), typeof(LevelThreeMarker), typeof(LevelFourMarker),
			typeof(LevelFiveMarker), typeof(LevelSixMarker), typeof(LevelSevenMarker), typeof(LevelEightMarker), typeof(LevelNineMarker), typeof(LevelTenMarker) };

		public ZDGGameController controller;
		/// <summary>
		/// Collide and Program's Drive test !car to learn that ZDGPlayer.Die has destroyed the car.
		/// </summary>
		public ZDGPlayer car;
		public GameObject camera;
		public Score1 results;
		public NextButton1 next;
		public DoubleTap1 doubleTap;

		/// <summary>
		/// number must be 1 to 10, because Markers[number - 1] throws outside that range. Fill
		/// calls come after the hand wiring so that they do not override it.
		/// </summary>
		public static Level Build(int number)
		{
			var level = new Level();
			Scenes.Make("LevelMarker").AddComponent(Markers[number - 1]);
			// The MainCamera tag is what the stub's Camera.main looks for; the camera sits under
			// CameraHolder.
			level.camera = Scenes.Make("MainCamera", Scenes.Make("CameraHolder").transform);
			level.camera.tag = "MainCamera";
			level.camera.AddComponent<Camera>();
			level.camera.transform.position = new Vector3(0f, 4f, -6f);

			var carObject = Scenes.Make("ZombieVan");
			// The Player tag matches ZDGTouchable's default touchTargetTag, so touchables react
			// when this car touches them.
			carObject.tag = "Player";
			level.car = carObject.AddComponent<ZDGPlayer>();
			Scenes.Fill(carObject.AddComponent<VehicleSounds1>());
			Scenes.Make("Body", carObject.transform).AddComponent<Rotate1>();

			var controllerObject = Scenes.Make("GameController");
			// ZDGTouchable looks up its functionTarget, GameController, by this tag and sends it
			// touchFunction.
			controllerObject.tag = "GameController";
			controllerObject.AddComponent<AudioSource>();
			var c = level.controller = controllerObject.AddComponent<ZDGGameController>();
			c.playerObject = level.car;
			c.maincamera = level.camera;
			c.gameovermarker1 = Scenes.Make("GameOverMarker");
			c.gameovermarker1.transform.position = new Vector3(0f, 0f, 250f);
			// A zombie has spawnChance 4 and each obstacle 1; a zombie sends ChangeScore 100, each
			// obstacle sends ChangeHealth with a negative amount, and the barrier has a spawnGap
			// of 2 instead of 1.
			c.spawnObstacles = new[] {
				new Types.Spawn { spawnObject = Touchable("Zombie", "Zombie", "ChangeScore", 100f, null, typeof(ZombieAI3), typeof(RemoveZombies1)), spawnChance = 4, spawnGap = 1f },
				new Types.Spawn { spawnObject = Touchable("Barrel", "Barrel", "ChangeHealth", -5f, typeof(BarrelCount1)), spawnChance = 1, spawnGap = 1f },
				new Types.Spawn { spawnObject = Touchable("Rock", "Rock", "ChangeHealth", -10f, typeof(RockCount1)), spawnChance = 1, spawnGap = 1f },
				new Types.Spawn { spawnObject = Touchable("Barrier", "Barrier", "ChangeHealth", -5f, typeof(BarrierCount1)), spawnChance = 1, spawnGap = 2f } };
			// The turret pickup is not a ZDGTouchable, so it sends nothing through SendMessage;
			// the fuel can and health pack send ChangeFuel 100 and ChangeHealth 50 and leave no
			// wreck.
			c.spawnPickups = new[] { Scenes.Prefab("TurretPickup", "Pickup", typeof(TurretPickup1), typeof(Collider)).transform,
				Touchable("FuelCan", "Pickup", "ChangeFuel", 100f, null), Touchable("HealthPack", "Pickup", "ChangeHealth", 50f, null) };
			c.spawnPickupRate = 3;
			c.score1star = 1500;
			c.score2star = 3000;
			c.score3star = 4500;
			c.turrettimer1 = 5;
			c.readyGoEffect = Scenes.Prefab("ReadyGo", "Untagged").transform;
			c.vehicleexplosioneffect1 = Scenes.Prefab("Explosion", "Untagged").transform;
			c.healthCanvas = Scenes.Make("HealthBar").AddComponent<Image>().transform;
			c.fuelCanvas = Scenes.Make("FuelBar").AddComponent<Image>().transform;
			// Program reads the score through this Text component.
			c.scoreText = Scenes.Make("ScoreText").AddComponent<Text>().transform;
			c.streetEdgeEffect = Scenes.Make("StreetEdgeEffect").transform;
			Scenes.Make("Particle", c.streetEdgeEffect).AddComponent<ParticleSystem>();
			c.gameCanvas = Scenes.Make("GameCanvas");
			c.turret1 = Scenes.Make("Turret", carObject.transform, false);
			c.bonus10 = Scenes.Make("Bonus10", null, false);
			c.bonus50 = Scenes.Make("Bonus50", null, false);
			Scenes.Fill(c.bonus10.AddComponent<BonusPopUp1>()).bonuspopup1 = c.bonus10;
			Scenes.Fill(c.bonus50.AddComponent<BonusPopUp1>()).bonuspopup1 = c.bonus50;

			c.fuelempty1 = Scenes.Make("FuelEmpty", null, false);
			// Drive reports out of fuel once this horde object is active; the three HordeZombie
			// children below follow its active state through activeInHierarchy.
			c.fuelemptyhorde1 = Scenes.Make("FuelEmptyHorde", null, false);
			var horde = c.fuelemptyhorde1.AddComponent<ZombieAI1>();
			horde.doubletap1 = Scenes.Make("DoubleTapPrompt", null, false);
			// While this prompt is active, Drive presses the mouse every fifth frame.
			level.doubleTap = Scenes.Fill(horde.doubletap1.AddComponent<DoubleTap1>());
			level.doubleTap.fuelempty1 = c.fuelempty1;
			for (int i = 0; i < 3; i++)
				Scenes.Make("HordeZombie", c.fuelemptyhorde1.transform).AddComponent<Animator>().gameObject.AddComponent<ZombieAI2>().gameObject.AddComponent<RemoveZombies2>();

			c.tutorial1 = Scenes.Make("Tutorial1", null, false);
			// Tutorial1 gets zombiehand1 and text1 active, and TutorialTimer1 then shares that
			// same text1 object; Drive taps Tutorial1 away only while zombiehand1 is active.
			c.tutorial1.AddComponent<TutorialTimer1>().text1 = Scenes.Fill(c.tutorial1.AddComponent<Tutorial1>(), "zombiehand1", "text1").text1;
			c.tutorial2 = Scenes.Make("Tutorial2", null, false);
			var tutorial2 = c.tutorial2.AddComponent<Tutorial2>();
			tutorial2.readyGoEffect = c.readyGoEffect;
			tutorial2.gamecanvas = c.gameCanvas;
			tutorial2.tutorial2 = c.tutorial2;
			c.tutorialtrigger1 = Scenes.Make("TutorialTrigger");
			c.tutorialtrigger1.AddComponent<TutorialTrigger1>().gameObject.AddComponent<Collider>();
			// The trigger has a Collider, so Collide touches it when the car comes within range at
			// z 10.
			c.tutorialtrigger1.transform.position = new Vector3(0f, 0f, 10f);

			// Drive keeps looping until this canvas becomes active.
			var gameOver = Scenes.Make("GameOverCanvas", null, false);
			c.gameOverCanvas = gameOver.transform;
			var panel = Scenes.Make("Base", gameOver.transform);
			// ShowResults finds these by the paths Base/TextHighScore and
			// Base/AmountOfStarsEarned1, so the names must stay as they are.
			Scenes.Make("TextHighScore", panel.transform).AddComponent<Text>();
			Scenes.Make("AmountOfStarsEarned1", panel.transform).AddComponent<Text>();
			level.results = Scenes.Make("Results", gameOver.transform).AddComponent<Score1>();
			level.results.player1 = carObject;
			// ShowResults runs frames until this button, the results' nextbutton1, becomes active.
			level.next = Scenes.Make("NextButton", gameOver.transform, false).AddComponent<NextButton1>();
			level.results.nextbutton1 = level.next.gameObject;
			level.results.skipbutton1 = level.next.skipbutton1 = Scenes.Make("SkipButton", gameOver.transform, false);
			level.results.skipbutton1.AddComponent<SkipButton1>();
			Scenes.Fill(level.results);
			level.next.playervehicle1 = carObject;
			level.next.gamecanvas1 = c.gameCanvas;
			level.next.cameraobject1 = level.camera;
			level.next.levelunlockedpopup1 = Scenes.Make("LevelUnlockedPopup", null, false);
			level.next.levelunlockedpopup1.AddComponent<LevelUnlocked1>();
			Scenes.Fill(level.next);
			// This comes last, so every GameObject field of the controller still null gets an
			// inactive placeholder, except vehicle1, which starts active.
			Scenes.Fill(c, "vehicle1");
			return level;
		}

		/// <summary>A prefab that the car touches, sending function with parameter to the controller; a wreck counter makes its touch effect.</summary>
		static Transform Touchable(string name, string tag, string function, float parameter, Type wreck, params Type[] components)
		{
			// The given components come first, then ZDGTouchable and a Collider, so that Collide
			// finds the copies as triggers.
			var touchable = Scenes.Prefab(name, tag, components.Append(typeof(ZDGTouchable)).Append(typeof(Collider)).ToArray()).GetComponent<ZDGTouchable>();
			touchable.touchFunction = function;
			touchable.functionParameter = parameter;
			if (wreck != null)
				touchable.touchEffect = Scenes.Prefab(name + "Wreck", "Untagged", wreck).transform;
			return touchable.transform;
		}

		/// <summary>The physics' part: each trigger that the car reaches touches it, once.</summary>
		public void Collide()
		{
			if (!car)
				return;
			foreach (Collider trigger in UnityEngine.Object.FindSceneObjectsOfType(typeof(Collider)))
			{
				Vector3 d = trigger.transform.position - car.transform.position;
				// Height is ignored, and the car's own Collider is skipped: Touch adds one to the
				// car. For example, a trigger at (0.8, 0, 10.3) and the car at (0, 0, 10) give 0.8
				// < 1 and 0.3 < 0.5, so it touches.
				if (trigger.gameObject != car.gameObject && Math.Abs(d.x) < 1f && Math.Abs(d.z) < 0.5f)
				{
					EngineHost.Touch(trigger.gameObject, car.gameObject);
					// Destroying the Collider and not its object stops this trigger from matching
					// on later frames, while its scripts stay in the scene.
					UnityEngine.Object.Destroy(trigger);
				}
			}
		}
	}
}
