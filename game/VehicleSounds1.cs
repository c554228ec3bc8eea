/*
 * Plays one of four engine sound objects chosen by the VehicleSound key. A value of 0 silences all
 * of them, and 1, 2 and 3 enable the low, medium and high object. Start sets the key to 1. No
 * value shown here enables idlesound1, and any other value keeps the last state.
 */
using UnityEngine;

public class VehicleSounds1 : MonoBehaviour {

 public GameObject idlesound1;
 public GameObject lowsound1;
 public GameObject medsound1;
 public GameObject hisound1;

	// Use this for initialization
	void Start () {
	
	PlayerPrefs.SetInt("VehicleSound",1);
	}
	
	// Update is called once per frame
	void Update () {
	// Each value turns off the other three objects, so at most one sound object is active at a
	// time.
	if (PlayerPrefs.GetInt("VehicleSound") == 0)
	{
	idlesound1.SetActive(false);
	lowsound1.SetActive(false);
	medsound1.SetActive(false);
	hisound1.SetActive(false);
	}
	
	if (PlayerPrefs.GetInt("VehicleSound") == 1)
	{
	idlesound1.SetActive(false);
	lowsound1.SetActive(true);
	medsound1.SetActive(false);
	hisound1.SetActive(false);
	}
	
		if (PlayerPrefs.GetInt("VehicleSound") == 2)
	{
	idlesound1.SetActive(false);
	lowsound1.SetActive(false);
	medsound1.SetActive(true);
	hisound1.SetActive(false);
	}
	
		if (PlayerPrefs.GetInt("VehicleSound") == 3)
	{
	idlesound1.SetActive(false);
	lowsound1.SetActive(false);
	medsound1.SetActive(false);
	hisound1.SetActive(true);
	}
	}
}
