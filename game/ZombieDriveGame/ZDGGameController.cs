/*
 * Runs one level of a driving game. Start resets per-run PlayerPrefs flags, loads the active
 * level's stored stars and high score, builds a weighted obstacle pool and switches on the chosen
 * vehicle. Each frame, Update drives the player forward, steers it toward turnDirection, burns
 * fuel and spawns obstacles or pickups ahead, while LateUpdate moves the camera and ground along.
 * The field gameover1 moves from 0 (driving) to 1 when the game-over marker is passed, or to 2
 * when fuel runs out; both phases end in the GameOver coroutine, which also starts directly when
 * health reaches zero. Much state is passed through PlayerPrefs keys rather than fields, so key
 * names must match wherever they are read.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using UnityEngine.Purchasing;

namespace ZombieDriveGame
{
	public class ZDGGameController : MonoBehaviour
	{
		public ZDGPlayer playerObject;
		internal Camera cameraObject;
		/// <summary>
		/// Stars earned in this run, from 0 to 3, worked out from score thresholds in GameOver.
		/// </summary>
		internal int amountofstarsearned;
		/// <summary>
		/// Stars already stored for the active level; GameOver overwrites the stored count only
		/// with a higher one.
		/// </summary>
		internal int previousamountofstarsearned;
		/// <summary>
		/// Run phase: 0 while driving, 1 after passing gameovermarker1, 2 after fuel runs out.
		/// </summary>
		internal int gameover1;
		/// <summary>
		/// Counts frames, not seconds, in phases 1 and 2. Phase 1 slow motion ends after 200
		/// frames, phase 2 movement after 100, and GameOver starts once the count passes 600.
		/// </summary>
		internal int gameovertimer1;
		internal int fuelcanscollected1;
		internal int healthpackscollected1;
		/// <summary>
		/// Frames counted while DoubleTap is 2; the explosion fires once it exceeds 60.
		/// </summary>
		internal int doubletapped1;
		/// <summary>
		/// ChangeScore calls since the last reset; 10 and 20 give brain bonuses, and bonus10Timer
		/// clears it every 250 frames.
		/// </summary>
		internal int bonuscounter1;
		public int zombiebrains1;
		public int score;
		/// <summary>
		/// Obstacles still to spawn before the next pickup.
		/// </summary>
		internal int spawnPickupRateCount;
		internal int spawnPickupIndex;
		/// <summary>
		/// Score gathered toward the next LevelUp; the part above levelUpEveryScore is carried
		/// over.
		/// </summary>
		internal int increaseCount;
		public float cameraYLimit;
		/// <summary>
		/// Distance in world units left before the next spawn, since Update reduces it by speed
		/// times deltaTime.
		/// </summary>
		internal float spawnGapCount;
		/// <summary>
		/// Target yaw in degrees, either plus or minus turnRange; the turn button flips its sign.
		/// </summary>
		internal float turnDirection;
		/// <summary>
		/// Seconds left in the damage cooldown that ChangeHealth starts.
		/// </summary>
		internal float loseHealthDelayCount;
		public Transform groundObject;
		public Transform streetEdgeEffect;
		public Transform[] spawnPickups;
		public Transform readyGoEffect;
		public Transform vehicleexplosioneffect1;
		public Transform healthCanvas;
		public Transform fuelCanvas;
		public Transform pauseCanvas;
		public Transform gameOverCanvas;
		internal Transform cameraHolder;
		public AudioClip streetEdgeSound;
		public AudioClip doubletapsound1;
		public Types.Spawn[] spawnObstacles;
		/// <summary>
		/// Weighted pool built in Start, in which each spawnObstacles entry is repeated spawnChance
		/// times.
		/// </summary>
		internal Types.Spawn[] spawnObstaclesList;
		public Transform scoreText;
		internal int highScore;
		internal bool isGameOver;
		public AudioClip soundGameOver;
		internal GameObject soundSource;
		internal bool isPaused;
		internal int index;
		public int totalstarsearned;
		public int tutorialon;
		public int tutorialtimer;
		public float distancecounter;
		public TextMesh zombiebrainstext1;
		public int zombiebrainsearned1;
		public int totalzombies;
		public GameObject gameCanvas;
		public GameObject lowfuel1;
		public GameObject fuelemptyhorde1;
		public GameObject fuelempty1;
		public GameObject vehicle1;
		public GameObject vehicle2;
		public GameObject vehicle3;
		public GameObject vehicle4;
		public GameObject vehicle5;
		public GameObject vehicle6;
		public GameObject vehicle7;
		public GameObject vehicle8;
		public GameObject vehicle9;
		public GameObject vehicle10;
		public GameObject vehicle11;
		public GameObject vehicle12;
		public GameObject vehicle13;
		public GameObject vehicle14;
		public GameObject vehicle15;
		public GameObject vehicle16;
		public GameObject vehicle17;
		public GameObject vehicle18;
		public GameObject oiltanker1;
		public GameObject turret1;
		public GameObject tutorial1;
		public GameObject tutorial2;
		public GameObject gameovermarker1;
		public GameObject gameovertext1;
		public GameObject lowarmourparticles1;
		public GameObject lowarmourparticles2;
		public GameObject ladderjoint1;
		public GameObject tutorialtrigger1;
		public GameObject bonus10;
		public GameObject bonus50;
		public GameObject maincamera;
		public GameObject menumusic1;
		/// <summary>
		/// Counted down once per frame, so the bonus window depends on frame rate.
		/// </summary>
		internal int bonus10Timer = 250;
		public int score1star = 1000;
		public int score2star = 2000;
		public int score3star = 3000;
		public int spawnPickupRate = 50;
		public int turrettimer1 = 1000;
		public int levelUpEveryScore = 500;
		public float groundRepeatDistance = 20f;
		public float streetEdge = 2f;
		public float streetEdgeDamage = 1f;
		public float startDelay = 1f;
		public float loseHealthDelay = 1f;
		/// <summary>
		/// Minimum and maximum of the random distance between spawns.
		/// </summary>
		public Vector2 spawnGap = new Vector2(1f, 2f);
		internal bool isSpawning = true;
		public string turnButton = "Fire1";
		public float levelUpSpeedIncrease = 0.1f;
		internal int scoreMultiplier = 1;
		public string mainMenuLevelName = "StartMenu";
		public string soundSourceTag = "GameController";
		public string confirmButton = "Submit";
		public string pauseButton = "Cancel";
		void Awake()
		{
			if (pauseCanvas)
				pauseCanvas.gameObject.SetActive(true);
			// Time.timeScale is static and survives scene loads, and a run can leave it at 0, 0.2
			// or 0.3, so each load starts at normal speed.
			Time.timeScale = 1f;
		}
		void Start()
		{
			// Clears per-run flags so values left by an earlier run or a scene reload do not carry
			// into this one.
			PlayerPrefs.SetInt("PlayMenuMusic", 1);
			PlayerPrefs.SetInt("TurretActive", 0);
			PlayerPrefs.SetInt("GamePaused", 0);
			PlayerPrefs.SetInt("PopupLevelUnlocked", 0);
			PlayerPrefs.SetInt("VehicleSound", 1);
			PlayerPrefs.SetInt("GameOver", 0);
			PlayerPrefs.SetInt("DoubleTap", 0);
			PlayerPrefs.SetInt("RemoveZombies", 0);
			PlayerPrefs.SetInt("AmountOfStars", 0);
			PlayerPrefs.SetInt("Rotate", 0);
			PlayerPrefs.SetInt("GamePlaying", 0);
			PlayerPrefs.SetInt("ZombieBrainsEarned", 0);
			// TutorialDisplay 1 means the tutorial has been shown, so the ready-go effect plays
			// and the tutorial trigger is hidden. A value of 0 on level 1 shows tutorial1, hides
			// gameCanvas and stores 1, and Update watches for 2.
			if (PlayerPrefs.GetInt("TutorialDisplay") == 1) {
				if (readyGoEffect)
					Instantiate(readyGoEffect);
				tutorialtrigger1.SetActive(false);
			}
			// Only ActiveLevel values 1 to 10 load stored values; any other leaves
			// previousamountofstarsearned at 0.
			if (PlayerPrefs.GetInt("ActiveLevel") == 1) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level1StarsEarned");
				highScore = PlayerPrefs.GetInt("Level1HighScore");
				if (PlayerPrefs.GetInt("TutorialDisplay") == 0) {
					tutorial1.SetActive(true);
					PlayerPrefs.SetInt("TutorialDisplay", 1);
					gameCanvas.SetActive(false);
				}
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 2) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level2StarsEarned");
				highScore = PlayerPrefs.GetInt("Level2HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 3) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level3StarsEarned");
				highScore = PlayerPrefs.GetInt("Level3HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 4) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level4StarsEarned");
				highScore = PlayerPrefs.GetInt("Level4HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 5) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level5StarsEarned");
				highScore = PlayerPrefs.GetInt("Level5HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 6) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level6StarsEarned");
				highScore = PlayerPrefs.GetInt("Level6HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 7) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level7StarsEarned");
				highScore = PlayerPrefs.GetInt("Level7HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 8) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level8StarsEarned");
				highScore = PlayerPrefs.GetInt("Level8HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 9) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level9StarsEarned");
				highScore = PlayerPrefs.GetInt("Level9HighScore");
			}
			if (PlayerPrefs.GetInt("ActiveLevel") == 10) {
				previousamountofstarsearned = PlayerPrefs.GetInt("Level10StarsEarned");
				highScore = PlayerPrefs.GetInt("Level10HighScore");
			}
			// LateUpdate moves cameraHolder rather than the camera. If the main camera has no
			// parent, root is its own transform. A main camera must exist here.
			if (cameraObject == null) {
				cameraObject = Camera.main;
				if (cameraObject.transform.root)
					cameraHolder = cameraObject.transform.root;
			}
			// The inspector's starting health and fuel become the maxima, so both bars start full;
			// the ChangeHealth and UpdateFuel calls below divide by them.
			if (playerObject) {
				turnDirection = playerObject.turnRange;
				playerObject.healthMax = playerObject.health;
				playerObject.fuelMax = playerObject.fuel;
			}
			Input.multiTouchEnabled = false;
			// Calls with zero refresh the score, health and fuel displays without changing values,
			// though ChangeScore(0) still raises bonuscounter1 to 1.
			ChangeScore(0);
			ChangeHealth(0f);
			UpdateFuel();
			loseHealthDelayCount = 0f;
			if (gameOverCanvas)
				gameOverCanvas.gameObject.SetActive(false);
			if (pauseCanvas)
				pauseCanvas.gameObject.SetActive(false);
			// highScore is read again from the key built from the scene name plus "HighScore",
			// defaulting to 0, and this value replaces the one loaded per level above.
			highScore = PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "HighScore", 0);
			// Example: two entries with spawnChance 3 and 1 give a pool of four, A A A B, so A is
			// picked three times in four. Entries with spawnChance 0 never appear.
			int poolSize = 0;
			int poolIndex = 0;
			index = 0;
			while (index < spawnObstacles.Length) {
				poolSize += spawnObstacles[index].spawnChance;
				index++;
			}
			spawnObstaclesList = new Types.Spawn[poolSize];
			index = 0;
			while (index < spawnObstacles.Length) {
				int copyCount = 0;
				while (copyCount < spawnObstacles[index].spawnChance) {
					spawnObstaclesList[poolIndex] = spawnObstacles[index];
					copyCount++;
					poolIndex++;
				}
				index++;
			}
			// The first pickup comes after spawnPickupRate obstacles, as with each later one.
			spawnPickupRateCount = spawnPickupRate;
			if (GameObject.FindGameObjectWithTag(soundSourceTag))
				soundSource = GameObject.FindGameObjectWithTag(soundSourceTag);
			spawnGapCount = Random.Range(spawnGap.x, spawnGap.y);
			// For values 2 to 18, vehicle1 is switched off and the matching vehicle switched on.
			// VehicleSize 0 or 1 is read later for turret height and for which low-armour
			// particles to show. Values outside 1 to 18 leave VehicleSize as stored.
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 1)
			{
				vehicle1.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 2)
			{
				vehicle1.SetActive(false);
				vehicle2.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 3)
			{
				vehicle1.SetActive(false);
				vehicle3.SetActive(true);
				oiltanker1.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 4)
			{
				vehicle1.SetActive(false);
				vehicle4.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 5)
			{
				vehicle1.SetActive(false);
				vehicle5.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 6)
			{
				vehicle1.SetActive(false);
				vehicle6.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 7)
			{
				vehicle1.SetActive(false);
				vehicle7.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 8)
			{
				vehicle1.SetActive(false);
				vehicle8.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 9)
			{
				vehicle1.SetActive(false);
				vehicle9.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 10)
			{
				vehicle1.SetActive(false);
				vehicle10.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 11)
			{
				vehicle1.SetActive(false);
				vehicle11.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 12)
			{
				vehicle1.SetActive(false);
				vehicle12.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 13)
			{
				vehicle1.SetActive(false);
				vehicle13.SetActive(true);
				ladderjoint1.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 14)
			{
				vehicle1.SetActive(false);
				vehicle14.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 15)
			{
				vehicle1.SetActive(false);
				vehicle15.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 16)
			{
				vehicle1.SetActive(false);
				vehicle16.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 17)
			{
				vehicle1.SetActive(false);
				vehicle17.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 1);
			}
			if (PlayerPrefs.GetInt("MakeActiveVehicle") == 18)
			{
				vehicle1.SetActive(false);
				vehicle18.SetActive(true);
				PlayerPrefs.SetInt("VehicleSize", 0);
			}
			// GameOver shows its canvas only while PopUpOn is 0, so the flag starts cleared.
			PlayerPrefs.SetInt("PopupLevelUnlocked", 0);
			PlayerPrefs.SetInt("PopUpOn", 0);
		}
		void Update()
		{
			// TutorialDisplay 2 shows the second tutorial once and then goes back to 1.
			if (PlayerPrefs.GetInt("TutorialDisplay") == 2)
			{
				tutorial2.SetActive(true);
				PlayerPrefs.SetInt("TutorialDisplay", 1);
			}
			// TurretActive is set elsewhere. Size-1 vehicles need the turret raised to y 1.2. The
			// value 2 marks the turret shown with its timer running, so one pickup starts one timer.
			if (PlayerPrefs.GetInt("TurretActive") == 1)
			{
				turret1.SetActive(true);
				if (PlayerPrefs.GetInt("VehicleSize") == 1)
				{
					turret1.transform.position = new Vector3(turret1.transform.position.x, 1.2f, turret1.transform.position.z);
				}
				StartCoroutine(removeaftertime());
				PlayerPrefs.SetInt("TurretActive", 2);
			}
			// Every 250 frames bonuscounter1 is cleared, so the 10 and 20 call bonuses need their
			// ChangeScore calls to land inside one window.
			bonus10Timer--;
			if (bonus10Timer < 1) {
				bonuscounter1 = 0;
				bonus10Timer = 250;
			}
			// During the start delay the player only drives straight ahead: no steering, fuel use,
			// spawning or input.
			if (startDelay > 0f) {
				startDelay -= Time.deltaTime;
				if (playerObject)
					playerObject.transform.Translate(Vector3.forward * Time.deltaTime * playerObject.speed, Space.World);
			}
			else if (isGameOver) {
				// Once GameOver has started, confirm restarts the scene and the pause button loads
				// the main menu.
				if (Input.GetButtonDown(confirmButton))
					Restart();
				if (Input.GetButtonDown(pauseButton))
					MainMenu();
				// Stored stars from all ten levels are summed. Each level unlocks once when the
				// total passes its threshold, for example a total of 5 unlocks levels 2 and 3.
				// Setting LevelN to 1 keeps that check from firing again. The checks run every
				// frame after GameOver, so stars it saves for this run can unlock a level a frame
				// later.
				totalstarsearned = PlayerPrefs.GetInt("Level1StarsEarned") + PlayerPrefs.GetInt("Level2StarsEarned") + PlayerPrefs.GetInt("Level3StarsEarned") + PlayerPrefs.GetInt("Level4StarsEarned") + PlayerPrefs.GetInt("Level5StarsEarned") + PlayerPrefs.GetInt("Level6StarsEarned") + PlayerPrefs.GetInt("Level7StarsEarned") + PlayerPrefs.GetInt("Level8StarsEarned") + PlayerPrefs.GetInt("Level9StarsEarned") + PlayerPrefs.GetInt("Level10StarsEarned");
				if (totalstarsearned > 1 && PlayerPrefs.GetInt("Level2") == 0 && PlayerPrefs.GetInt("Level2Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level2", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 4 && PlayerPrefs.GetInt("Level3") == 0 && PlayerPrefs.GetInt("Level3Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level3", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 6 && PlayerPrefs.GetInt("Level4") == 0 && PlayerPrefs.GetInt("Level4Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level4", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 9 && PlayerPrefs.GetInt("Level5") == 0 && PlayerPrefs.GetInt("Level5Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level5", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 11 && PlayerPrefs.GetInt("Level6") == 0 && PlayerPrefs.GetInt("Level6Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level6", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 15 && PlayerPrefs.GetInt("Level7") == 0 && PlayerPrefs.GetInt("Level7Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level7", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 19 && PlayerPrefs.GetInt("Level8") == 0 && PlayerPrefs.GetInt("Level8Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level8", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 22 && PlayerPrefs.GetInt("Level9") == 0 && PlayerPrefs.GetInt("Level9Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level9", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
				if (totalstarsearned > 26 && PlayerPrefs.GetInt("Level10") == 0 && PlayerPrefs.GetInt("Level10Unlocked") == 0) {
					PlayerPrefs.SetInt("PopupLevelUnlocked", 1);
					PlayerPrefs.SetInt("Level10", 1);
					PlayerPrefs.SetInt("PopUpOn", 1);
				}
			}
			else {
				if (gameover1 == 0 && playerObject) {
					// Fuel falls by speed times 0.2 per second: with speed 5, 100 fuel lasts 100
					// seconds without pickups.
					playerObject.transform.Translate(Vector3.forward * Time.deltaTime * playerObject.speed, Space.World);
					// LerpAngle eases the yaw toward turnDirection and wraps across 0 and 360
					// degrees.
					if (playerObject.transform.eulerAngles.y != turnDirection)
						playerObject.transform.eulerAngles = (Vector3.up * Mathf.LerpAngle(playerObject.transform.eulerAngles.y, turnDirection, Time.deltaTime * playerObject.turnSpeed));
					if (playerObject.transform.position.x > streetEdge || playerObject.transform.position.x < -streetEdge)
						BounceOffRail();
					if (playerObject.fuel > 0f) {
						playerObject.fuel -= Time.deltaTime * playerObject.speed * 0.2f;
						UpdateFuel();
					}
				}
				// Phase 1 runs in slow motion at quarter speed for 200 frames while the camera
				// sinks toward cameraYLimit. After 600 frames it restores the time scale and
				// starts GameOver. isGameOver is set before the coroutine first yields, so Update
				// leaves this branch and GameOver is started only once from here.
				if (gameover1 == 1) {
					if (gameovertimer1 < 200) {
						Time.timeScale = 0.2f;
						playerObject.transform.Translate(Vector3.forward * Time.deltaTime * playerObject.speed / 4f, Space.World);
						if (playerObject.transform.eulerAngles.y != turnDirection) 
							playerObject.transform.eulerAngles = (Vector3.up * Mathf.LerpAngle(playerObject.transform.eulerAngles.y, turnDirection, Time.deltaTime * playerObject.turnSpeed));
						if (playerObject.transform.position.x > streetEdge || playerObject.transform.position.x < -streetEdge)
							BounceOffRail();
						cameraObject.transform.LookAt(playerObject.transform);
					}
					if (gameovertimer1 > 600) {
						Time.timeScale = 1;
						StartCoroutine(GameOver(0f));
					}
					// While above cameraYLimit the camera moves 0.01 right, 0.01 down and 0.02
					// forward per frame; below it only x and z change, and at exactly the limit it
					// stays still.
					if (cameraObject.transform.position.y > cameraYLimit)
						cameraObject.transform.position = new Vector3(cameraObject.transform.position.x+0.01f, cameraObject.transform.position.y-0.01f, cameraObject.transform.position.z+0.02f);
					if (cameraObject.transform.position.y < cameraYLimit)
						cameraObject.transform.position = new Vector3(cameraObject.transform.position.x+0.01f, cameraObject.transform.position.y, cameraObject.transform.position.z+0.02f);
					cameraObject.transform.LookAt(playerObject.transform);
					gameovertimer1++;
				}
				// Phase 2 follows running out of fuel: 100 frames at quarter speed with no slow
				// motion, then GameOver after 600 frames.
				if (gameover1 == 2) {
					if (gameovertimer1 < 100) {
						playerObject.transform.Translate(Vector3.forward * Time.deltaTime * playerObject.speed / 4f, Space.World);
						if (playerObject.transform.eulerAngles.y != turnDirection) 
							playerObject.transform.eulerAngles = (Vector3.up * Mathf.LerpAngle(playerObject.transform.eulerAngles.y, turnDirection, Time.deltaTime * playerObject.turnSpeed));
						if (playerObject.transform.position.x > streetEdge || playerObject.transform.position.x < -streetEdge)
							BounceOffRail();
						cameraObject.transform.LookAt(playerObject.transform);
					}
					if (gameovertimer1 > 600) {
						Time.timeScale = 1;
						StartCoroutine(GameOver(0f));
					}
					// DoubleTap runs 1, 2, 3. At 1 the sound plays, and at 2 frames are counted
					// until the 62nd frame, when the explosion fires. Value 3 then ends it.
					if (PlayerPrefs.GetInt("DoubleTap") == 1) {
						soundSource.GetComponent<AudioSource>().PlayOneShot(doubletapsound1);
						PlayerPrefs.SetInt("DoubleTap", 2);
					}
					if (PlayerPrefs.GetInt("DoubleTap") == 2) {
						if (doubletapped1 > 60) {
							PlayerPrefs.SetInt("DoubleTap", 3);
							Time.timeScale = 0.3f;
							Instantiate(vehicleexplosioneffect1, playerObject.transform.position, playerObject.transform.rotation);
							playerObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
							// The 500 points go straight onto score, so the score text, level-up
							// count and brain count do not change from it.
							score = score + 500;
							iTween.ShakePosition(maincamera, new Vector3(0.07f, 0.07f, 0.07f), 0.7f);
							DestroyObject(ladderjoint1);
						}
						doubletapped1++;
					}
					// In phase 2 the camera keeps drifting down and forward every frame with no
					// height limit.
					cameraObject.transform.position = new Vector3(cameraObject.transform.position.x, cameraObject.transform.position.y-0.004f, cameraObject.transform.position.z+0.006f);
					cameraObject.transform.LookAt(playerObject.transform);
					gameovertimer1++;
				}
				// The cooldown counts scaled time, so slow motion lengthens it and a pause stops
				// it.
				if (loseHealthDelayCount > 0f)
					loseHealthDelayCount -= Time.deltaTime;
				// Taps over a UI element do not steer. EventSystem.current must exist.
				if (!EventSystem.current.IsPointerOverGameObject() && gameover1 == 0) {
					if (Input.GetButtonDown(turnButton))
						turnDirection *= -1;
					PlayerPrefs.SetFloat("Rotate", turnDirection);
				}
				// Distance driven uses up the gap. When it runs out, a new random gap is drawn and
				// either a pool obstacle spawns, adding its own spawnGap, or the next pickup
				// spawns in turn. With spawnPickupRate 50 that gives 50 obstacles, then one
				// pickup. Each appears at a random x within the street, groundRepeatDistance ahead
				// of the player.
				if (isSpawning) {
					if (spawnGapCount > 0f)
						spawnGapCount -= playerObject.speed * Time.deltaTime;
					else {
						spawnGapCount = Random.Range(spawnGap.x, spawnGap.y);
						if (spawnPickupRateCount > 0) {
							// With int arguments Random.Range excludes the upper bound, so the
							// index stays inside the pool.
							int obstacleIndex = Mathf.FloorToInt(Random.Range(0, spawnObstaclesList.Length));
							Transform newObstacle = Instantiate(spawnObstaclesList[obstacleIndex].spawnObject);
							newObstacle.position = new Vector3(Random.Range(-streetEdge, streetEdge), 0f, playerObject.transform.position.z + groundRepeatDistance);
							spawnPickupRateCount--;
							spawnGapCount += spawnObstaclesList[obstacleIndex].spawnGap;
						}
						else {
							Transform newPickup = Instantiate(spawnPickups[spawnPickupIndex]);
							newPickup.position = new Vector3(Random.Range(-streetEdge, streetEdge), 0f, playerObject.transform.position.z + groundRepeatDistance);
							spawnPickupIndex++;
							if (spawnPickupIndex > spawnPickups.Length - 1)
								spawnPickupIndex = 0;
							spawnPickupRateCount = spawnPickupRate;
						}
					}
				}
				// This toggle only works while the game is not over; afterwards the same button
				// loads the main menu.
				if (Input.GetButtonDown(pauseButton)) {
					if (isPaused)
						Unpause();
					else
						Pause(true);
				}
			}
		}
		void LateUpdate()
		{
			if (playerObject) {
				// The camera rig follows the player's z only and keeps its own x and y.
				cameraHolder.position = new Vector3(cameraHolder.position.x, cameraHolder.position.y, playerObject.transform.position.z);
				// Grows by a fixed amount per frame, not by distance moved; GameOver adds it to
				// DistanceTravelled.
				distancecounter = distancecounter + 0.0001f;
				if (groundObject) {
					// The ground leapfrogs forward: with ground at z 0 and repeat 20, a player at
					// z 20.1 moves the ground to z 20.
					if (playerObject.transform.position.z > groundObject.position.z + groundRepeatDistance)
						groundObject.position += (Vector3.forward * groundRepeatDistance);
				}
			}
			if (playerObject) {
				// Passing the marker while driving starts phase 1, counts an escape, silences the
				// vehicle sound and removes the low-fuel indicator.
				if (playerObject.transform.position.z > gameovermarker1.transform.position.z && gameover1 == 0) {
					gameovertext1.SetActive(true);
					Time.timeScale = 0.2f;
					gameover1 = 1;
					PlayerPrefs.SetInt("EscapedHorde", PlayerPrefs.GetInt("EscapedHorde") + 1);
					PlayerPrefs.SetInt("VehicleSound", 0);
					DestroyObject(lowfuel1);
				}
			}
		}
		private void UpdateFuel()
		{
			if (playerObject) {
				// The bar shows fuel as a share of fuelMax.
				fuelCanvas.GetComponent<Image>().fillAmount = playerObject.fuel / playerObject.fuelMax;
				// At exactly 25 neither branch runs, so the indicator keeps its last state.
				if (playerObject.fuel < 25f)
					lowfuel1.SetActive(true);
				else if (playerObject.fuel > 25f)
					lowfuel1.SetActive(false);
				// Empty fuel while driving starts phase 2, and the horde object is placed 4 units
				// ahead of the player in its lane.
				if (playerObject.fuel <= 0f && gameover1 == 0) {
					gameover1 = 2;
					lowfuel1.SetActive(false);
					fuelempty1.SetActive(true);
					fuelemptyhorde1.SetActive(true);
					fuelemptyhorde1.transform.position = new Vector3(playerObject.transform.position.x, 0f, playerObject.transform.position.z + 4f);
					PlayerPrefs.SetInt("FuelOut", PlayerPrefs.GetInt("FuelOut") + 1);
					PlayerPrefs.SetInt("VehicleSound", 0);
				}
			}
		}
		/// <summary>
		/// Fuel is capped at fuelMax but not held above zero. The bar is refreshed by the next
		/// Update that burns fuel.
		/// </summary>
		public void ChangeFuel(float changeValue)
		{
			playerObject.fuel += changeValue;
			// Only a change of exactly 100 counts as a collected fuel can.
			if (changeValue == 100f)
				fuelcanscollected1++;
			if (playerObject.fuel > playerObject.fuelMax)
				playerObject.fuel = playerObject.fuelMax;
			if (fuelCanvas && fuelCanvas.GetComponent<Animation>())
				fuelCanvas.GetComponent<Animation>().Play();
		}
		/// <summary>
		/// Pushes the player 0.2 units back inside the edge it crossed and aims turnDirection away
		/// from that edge. The edge effect is flipped by the sign of its x scale and needs a child
		/// named Particle with a ParticleSystem. Damage applies only while driving.
		/// </summary>
		public void BounceOffRail()
		{
			if (playerObject) {
				if (gameover1 == 0)
					ChangeHealth(-streetEdgeDamage);
				if (playerObject.transform.position.x > streetEdge) {
					turnDirection = -playerObject.turnRange;
					playerObject.transform.position = new Vector3(streetEdge - 0.2f, 0f, playerObject.transform.position.z);
					if (streetEdgeEffect) {
						streetEdgeEffect.localScale = new Vector3(1f, streetEdgeEffect.localScale.y, streetEdgeEffect.localScale.z);
						streetEdgeEffect.Find("Particle").GetComponent<ParticleSystem>().Emit(10);
					}
					// Rotate 1 marks a bounce off the right edge, 2 off the left.
					PlayerPrefs.SetInt("Rotate", 1);
				}
				else if (playerObject.transform.position.x < -streetEdge) {
					turnDirection = playerObject.turnRange;
					playerObject.transform.position = new Vector3(-streetEdge + 0.2f, 0f, playerObject.transform.position.z);
					if (streetEdgeEffect) {
						streetEdgeEffect.localScale = new Vector3(-1f, streetEdgeEffect.localScale.y, streetEdgeEffect.localScale.z);
						streetEdgeEffect.Find("Particle").GetComponent<ParticleSystem>().Emit(10);
					}
					PlayerPrefs.SetInt("Rotate", 2);
				}
				if (soundSource && streetEdgeSound)
					soundSource.GetComponent<AudioSource>().PlayOneShot(streetEdgeSound);
				// Sets yaw to one degree so Update then eases toward the new turnDirection.
				playerObject.transform.eulerAngles = Vector3.up;
			}
		}
		/// <summary>
		/// Health changes only while driving, but the displays and death check still run. Below 30
		/// the low-armour particles for the current VehicleSize show; above 30 both hide; at
		/// exactly 30 nothing changes.
		/// </summary>
		public void ChangeHealth(float changeValue)
		{
			if (gameover1 == 0)
				playerObject.health += changeValue;
			if (playerObject.health > playerObject.healthMax)
				playerObject.health = playerObject.healthMax;
			if (playerObject.health < 30f) {
				if (PlayerPrefs.GetInt("VehicleSize") == 0)
				{
					lowarmourparticles1.SetActive(true);
				}
				if (PlayerPrefs.GetInt("VehicleSize") == 1)
				{
					lowarmourparticles2.SetActive(true);
				}
			}
			if (playerObject.health > 30f) {
				lowarmourparticles1.SetActive(false);
				lowarmourparticles2.SetActive(false);
			}
			// Damage during the cooldown still lowers health but skips the death check. With
			// health 2, a hit of 1 at 0 s and another at 0.5 s leave health at 0, and death waits
			// for the next hit after the cooldown ends.
			if (loseHealthDelayCount <= 0f && changeValue < 0f) {
				if (playerObject.health <= 0f) {
					playerObject.Die();
					// GameOver waits in scaled time, and the time scale is set to 0.2 here, so its
					// 1 second delay lasts about 5 real seconds. gameover1 stays 0 on this path.
					StartCoroutine(GameOver(1f));
					PlayerPrefs.SetInt("VehicleDestroyed", PlayerPrefs.GetInt("VehicleDestroyed") + 1);
					PlayerPrefs.SetInt("VehicleSound", 0);
					DestroyObject(lowfuel1);
					Time.timeScale = 0.2f;
					DestroyObject(ladderjoint1);
				}
				loseHealthDelayCount = loseHealthDelay;
			}
			// Only a change of exactly 50 counts as a collected health pack.
			if (changeValue == 50f)
				healthpackscollected1++;
			if (healthCanvas) {
				healthCanvas.GetComponent<Image>().fillAmount = playerObject.health / playerObject.healthMax;
				if (healthCanvas.GetComponent<Animation>())
					healthCanvas.GetComponent<Animation>().Play();
			}
		}
		public void ChangeScore(int changeValue)
		{
			score += changeValue;
			if (scoreText) {
				scoreText.GetComponent<Text>().text = score.ToString();
				if (scoreText.GetComponent<Animation>())
					scoreText.GetComponent<Animation>().Play();
			}
			increaseCount += changeValue;
			// Integer division: 150 points earn 1 brain, 50 earn none.
			zombiebrainsearned1 += changeValue / 100;
			// Subtracting keeps the remainder: with 450 gathered, 100 more makes 550, one level
			// up, and 50 carried. A single call levels up at most once.
			if (increaseCount >= levelUpEveryScore) {
				increaseCount -= levelUpEveryScore;
				LevelUp();
			}
			// The 10th call gives 10 brains and shows bonus10; the 20th gives 50, shows bonus50
			// and restarts the count.
			bonuscounter1++;
			if (bonuscounter1 == 10)
			{
				bonus10.SetActive(true);
				zombiebrainsearned1 += 10;
			}
			if (bonuscounter1 == 20)
			{
				bonus50.SetActive(true);
				zombiebrainsearned1 += 50;
				bonuscounter1 = 0;
			}
			// Brains are stored on every call, and GameOver reads the total back from this key.
			PlayerPrefs.SetInt("ZombieBrainsEarned", zombiebrainsearned1);
			Debug.Log(zombiebrainsearned1);
		}
		private void LevelUp()
		{
			// VehicleSound changes only while above 0, so it stays 0 after the run has ended.
			// Speeds of 6 or below, or exactly 8 or 10, leave it as it is.
			playerObject.speed += levelUpSpeedIncrease;
			if (PlayerPrefs.GetInt("VehicleSound") > 0){
				if (playerObject.speed > 6f && playerObject.speed < 8f)
					PlayerPrefs.SetInt("VehicleSound", 1);
				if (playerObject.speed > 8f && playerObject.speed < 10f)
					PlayerPrefs.SetInt("VehicleSound", 2);
				if (playerObject.speed > 10f)
					PlayerPrefs.SetInt("VehicleSound", 3);
			}
		}
		private void SetScoreMultiplier(int setValue)
		{
			scoreMultiplier = setValue;
		}
		public void Pause(bool showMenu)
		{
			isPaused = true;
			// A time scale of 0 stops deltaTime-based movement, but Update still runs, so frame
			// counters such as bonus10Timer keep counting.
			Time.timeScale = 0f;
			PlayerPrefs.SetInt("GamePaused", 1);
			// With showMenu false the game pauses without swapping canvases.
			if (showMenu) {
				if (pauseCanvas)
					pauseCanvas.gameObject.SetActive(true);
				if (gameCanvas)
					gameCanvas.gameObject.SetActive(false);
			}
		}
		public void Unpause()
		{
			isPaused = false;
			Time.timeScale = 1f;
			PlayerPrefs.SetInt("GamePaused", 0);
			if (pauseCanvas)
				pauseCanvas.gameObject.SetActive(false);
			if (gameCanvas)
				gameCanvas.gameObject.SetActive(true);
		}
		/// <summary>
		/// isGameOver is set before the wait, so Update switches to its game-over branch at once.
		/// After the wait, if PopUpOn is set or there is no gameOverCanvas, nothing is saved or
		/// shown.
		/// </summary>
		private IEnumerator GameOver(float delay)
		{
			isGameOver = true;
			yield return new WaitForSeconds(delay);
			Time.timeScale = 1;
			if (PlayerPrefs.GetInt("PopUpOn") == 0)
			{
				if (pauseCanvas)
					pauseCanvas.gameObject.SetActive(false);
				if (gameCanvas)
					gameCanvas.gameObject.SetActive(false);
				if (gameOverCanvas) {
					gameOverCanvas.gameObject.SetActive(true);
					PlayerPrefs.SetInt("Score", score);
					// A new best is saved under the scene-name key and the per-level key, then
					// sent to the leaderboard; the result of the report is ignored.
					if (score > highScore) {
						highScore = score;
						PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 1)
							PlayerPrefs.SetInt("Level1HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 2)
							PlayerPrefs.SetInt("Level2HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 3)
							PlayerPrefs.SetInt("Level3HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 4)
							PlayerPrefs.SetInt("Level4HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 5)
							PlayerPrefs.SetInt("Level5HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 6)
							PlayerPrefs.SetInt("Level6HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 7)
							PlayerPrefs.SetInt("Level7HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 8)
							PlayerPrefs.SetInt("Level8HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 9)
							PlayerPrefs.SetInt("Level9HighScore", score);
						if (PlayerPrefs.GetInt("ActiveLevel") == 10)
							PlayerPrefs.SetInt("Level10HighScore", score);
						Social.ReportScore (highScore,"HIGH_SCORE_LEADERBOARD_ID", success => {
							return;
						});
					}
					gameOverCanvas.Find("Base/TextHighScore").GetComponent<Text>().text = highScore.ToString();
					// With the default thresholds, 1500 gives 1 star, 2000 gives 2 and 3200 gives
					// 3; exactly 1000 gives none.
					if (score > score1star && score < score2star)
						amountofstarsearned = 1;
					if (score >= score2star && score < score3star)
						amountofstarsearned = 2;
					if (score >= score3star)
						amountofstarsearned = 3;
					zombiebrainsearned1 = PlayerPrefs.GetInt("ZombieBrainsEarned");
					zombiebrainstext1.text = zombiebrainsearned1.ToString();
					// This run's brains are added to the running totals, and the new total goes to
					// the second leaderboard.
					PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") + zombiebrainsearned1);
					totalzombies = PlayerPrefs.GetInt("TotalZombieBrainsEarned");
			        PlayerPrefs.SetInt("TotalZombiesDestroyed", PlayerPrefs.GetInt("TotalZombiesDestroyed") + zombiebrainsearned1);
			        Social.ReportScore (totalzombies, "TOTAL_ZOMBIES_LEADERBOARD_ID", success => {
						return;
					});
					PlayerPrefs.SetInt("AmountOfStars", amountofstarsearned);
					gameOverCanvas.Find("Base/AmountOfStarsEarned1").GetComponent<Text>().text = "Stars Earned " + amountofstarsearned.ToString();
					PlayerPrefs.SetInt("FuelCansCollected", PlayerPrefs.GetInt("FuelCansCollected") + fuelcanscollected1);
					PlayerPrefs.SetInt("HealthPacksCollected", PlayerPrefs.GetInt("HealthPacksCollected") + healthpackscollected1);
					PlayerPrefs.SetFloat("DistanceTravelled", PlayerPrefs.GetFloat("DistanceTravelled") + distancecounter);
					// Stored stars for the level only ever go up.
					if (amountofstarsearned > previousamountofstarsearned) {
						Debug.Log("amount more than previous");
						if (PlayerPrefs.GetInt("ActiveLevel") == 1)
							PlayerPrefs.SetInt("Level1StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 2)
							PlayerPrefs.SetInt("Level2StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 3)
							PlayerPrefs.SetInt("Level3StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 4)
							PlayerPrefs.SetInt("Level4StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 5)
							PlayerPrefs.SetInt("Level5StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 6)
							PlayerPrefs.SetInt("Level6StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 7)
							PlayerPrefs.SetInt("Level7StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 8)
							PlayerPrefs.SetInt("Level8StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 9)
							PlayerPrefs.SetInt("Level9StarsEarned", amountofstarsearned);
						if (PlayerPrefs.GetInt("ActiveLevel") == 10)
							PlayerPrefs.SetInt("Level10StarsEarned", amountofstarsearned);
					}
					if (soundSource && soundGameOver) {
						soundSource.GetComponent<AudioSource>().pitch = 1f;
						soundSource.GetComponent<AudioSource>().PlayOneShot(soundGameOver);
						menumusic1.SetActive(true);
					}
				}
			}
		}
		/// <summary>
		/// Reloading runs Awake and Start again, which reset the time scale and the per-run flags.
		/// </summary>
		private void Restart()
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().name);
		}
		private void MainMenu()
		{
			SceneManager.LoadScene(mainMenuLevelName);
		}
		/// <summary>
		/// Draws the street edges at plus and minus streetEdge in the scene view.
		/// </summary>
		private void OnDrawGizmos()
		{
			Gizmos.color = Color.red;
			Gizmos.DrawLine(new Vector3(streetEdge, 1f, 0f), new Vector3(streetEdge, 0f, 10f));
			Gizmos.DrawLine(new Vector3(-streetEdge, 1f, 0f), new Vector3(-streetEdge, 0f, 10f));
		}
		/// <summary>
		/// Waits in real time so slow motion and pauses do not stretch how long the turret stays.
		/// Clearing TurretActive lets a later pickup show it again.
		/// </summary>
		IEnumerator removeaftertime() {
			yield return new WaitForSecondsRealtime(turrettimer1);
			turret1.SetActive(false);
			PlayerPrefs.SetInt("TurretActive", 0);
		}
	}
}
