/*
 * Fills the stats screen's text fields from PlayerPrefs once when the scene starts. Counters
 * written elsewhere, such as RocksDestroyed, which RockCount1 raises by one on each start, only
 * show up the next time this scene starts. A key that was never saved reads as 0, so its field
 * shows "0".
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsScene1 : MonoBehaviour {

	public Text starsearnedtext;
	public Text totalzombiesdestroyedtext;
	public Text fuelcanscollected;
	public Text healthpackscollected;
	public Text turretscollected;
	public Text barrelsdestroyed;
	public Text barriersdestroyed;
	public Text rocksdestroyed;
	public Text escapedhorde;
	public Text vehicledestroyed;
	public Text fuelout;
	public Text distancetravelled;

	// Use this for initialization
	void Start () {
	
	// Total stars is the sum of ten per-level keys, Level1StarsEarned through Level10StarsEarned.
	// Levels with no saved key add 0; for example, 3 + 2 + 1 and seven missing keys show "6".
	starsearnedtext.text = (PlayerPrefs.GetInt("Level1StarsEarned") + PlayerPrefs.GetInt("Level2StarsEarned") + PlayerPrefs.GetInt("Level3StarsEarned") + PlayerPrefs.GetInt("Level4StarsEarned") + PlayerPrefs.GetInt("Level5StarsEarned") + PlayerPrefs.GetInt("Level6StarsEarned") + PlayerPrefs.GetInt("Level7StarsEarned") + PlayerPrefs.GetInt("Level8StarsEarned") + PlayerPrefs.GetInt("Level9StarsEarned") + PlayerPrefs.GetInt("Level10StarsEarned")).ToString();
	
	totalzombiesdestroyedtext.text = PlayerPrefs.GetInt("TotalZombiesDestroyed").ToString();
	fuelcanscollected.text = PlayerPrefs.GetInt("FuelCansCollected").ToString();
	healthpackscollected.text = PlayerPrefs.GetInt("HealthPacksCollected").ToString();
	// The turrets field shows the TurretCount key.
	turretscollected.text = PlayerPrefs.GetInt("TurretCount").ToString();
	barrelsdestroyed.text = PlayerPrefs.GetInt("BarrelsDestroyed").ToString();
	barriersdestroyed.text = PlayerPrefs.GetInt("BarriersDestroyed").ToString();
	rocksdestroyed.text = PlayerPrefs.GetInt("RocksDestroyed").ToString();
	escapedhorde.text = PlayerPrefs.GetInt("EscapedHorde").ToString();
	vehicledestroyed.text = PlayerPrefs.GetInt("VehicleDestroyed").ToString();
	fuelout.text = PlayerPrefs.GetInt("FuelOut").ToString();
	// Distance is shown with two decimals and a " km" suffix, so 3.5 shows as "3.50 km".
	distancetravelled.text = PlayerPrefs.GetFloat("DistanceTravelled").ToString("F2") + " km";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
