/*
 * Swaps each of 17 locked vehicle objects for its matching active object once the UnlockedVehicleN
 * key for that vehicle is 1. The UpdateVehicleSelect key controls this. While it is 1, the swaps
 * are held back and a counter runs; when the counter runs out, an unlock popup is shown and the
 * key is set back to 0. While the key is 0, Update checks all 17 vehicles every frame.
 */
using UnityEngine;

public class UnlockedVehicles1 : MonoBehaviour {

	/// <summary>
	/// vehiclelockedN and vehicleactiveN pair up by number. Both of each pair must be assigned,
	/// because an unlocked vehicle's pair is written every frame.
	/// </summary>
	public GameObject vehiclelocked1;
	public GameObject vehiclelocked2;
	public GameObject vehiclelocked3;
	public GameObject vehiclelocked4;
	public GameObject vehiclelocked5;
	public GameObject vehiclelocked6;
	public GameObject vehiclelocked7;
	public GameObject vehiclelocked8;
	public GameObject vehiclelocked9;
	public GameObject vehiclelocked10;
	public GameObject vehiclelocked11;
	public GameObject vehiclelocked12;
	public GameObject vehiclelocked13;
	public GameObject vehiclelocked14;
	public GameObject vehiclelocked15;
	public GameObject vehiclelocked16;
	public GameObject vehiclelocked17;

    public GameObject vehicleactive1;
	public GameObject vehicleactive2;
	public GameObject vehicleactive3;
	public GameObject vehicleactive4;
	public GameObject vehicleactive5;
	public GameObject vehicleactive6;
	public GameObject vehicleactive7;
	public GameObject vehicleactive8;
	public GameObject vehicleactive9;
	public GameObject vehicleactive10;
	public GameObject vehicleactive11;
	public GameObject vehicleactive12;
	public GameObject vehicleactive13;
	public GameObject vehicleactive14;
	public GameObject vehicleactive15;
	public GameObject vehicleactive16;
	public GameObject vehicleactive17;
	/// <summary>
	/// The popup that is shown when a held-back vehicle update is released.
	/// </summary>
	public GameObject vehicleunlockedpopup1;
	
	
	/// <summary>
	/// Counts frames while UpdateVehicleSelect is 1.
	/// </summary>
	public int updatevehiclesdelay1;
	
	// Use this for initialization
	void Start () {

	updatevehiclesdelay1 = 0;
	// Clearing the flag on start means the swaps are applied from the first frame.
	PlayerPrefs.SetInt("UpdateVehicleSelect", 0);
	
	}
	
	// Update is called once per frame
	void Update () {
      
     if (PlayerPrefs.GetInt("UpdateVehicleSelect") == 1)
     {
     
     // The check comes before the increment, so the popup appears on the 102nd frame with the flag
     // at 1. After a reset, the count resumes from 1 because the increment below still runs.
     if (updatevehiclesdelay1 > 100)
     {
     PlayerPrefs.SetInt("UpdateVehicleSelect", 0);
     vehicleunlockedpopup1.SetActive(true);
     updatevehiclesdelay1 = 0;
     }
     updatevehiclesdelay1 ++;
     }
     
     
     
     // The key is read again here, so on the frame that releases the popup the swaps are also
     // applied.
     if (PlayerPrefs.GetInt("UpdateVehicleSelect") == 0)
     {
	
	
	// Swaps go one way only. Nothing here re-locks a vehicle whose key later goes back to 0.
	if (PlayerPrefs.GetInt("UnlockedVehicle1") == 1)
	{
      vehiclelocked1.active = false;
      vehicleactive1.active = true;
    }
	
	if (PlayerPrefs.GetInt("UnlockedVehicle2") == 1)
	{
      vehiclelocked2.active = false;
      vehicleactive2.active = true;
    }
	
	if (PlayerPrefs.GetInt("UnlockedVehicle3") == 1)
	{
      vehiclelocked3.active = false;
      vehicleactive3.active = true;
    }
	
	
		if (PlayerPrefs.GetInt("UnlockedVehicle4") == 1)
	{
      vehiclelocked4.active = false;
      vehicleactive4.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle5") == 1)
	{
      vehiclelocked5.active = false;
      vehicleactive5.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle6") == 1)
	{
      vehiclelocked6.active = false;
      vehicleactive6.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle7") == 1)
	{
      vehiclelocked7.active = false;
      vehicleactive7.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle8") == 1)
	{
      vehiclelocked8.active = false;
      vehicleactive8.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle9") == 1)
	{
      vehiclelocked9.active = false;
      vehicleactive9.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle10") == 1)
	{
      vehiclelocked10.active = false;
      vehicleactive10.active = true;
    }
    
        if (PlayerPrefs.GetInt("UnlockedVehicle11") == 1)
	{
      vehiclelocked11.active = false;
      vehicleactive11.active = true;
    }
	
	if (PlayerPrefs.GetInt("UnlockedVehicle12") == 1)
	{
      vehiclelocked12.active = false;
      vehicleactive12.active = true;
    }
	
	if (PlayerPrefs.GetInt("UnlockedVehicle13") == 1)
	{
      vehiclelocked13.active = false;
      vehicleactive13.active = true;
    }
	
	
		if (PlayerPrefs.GetInt("UnlockedVehicle14") == 1)
	{
      vehiclelocked14.active = false;
      vehicleactive14.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle15") == 1)
	{
      vehiclelocked15.active = false;
      vehicleactive15.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle16") == 1)
	{
      vehiclelocked16.active = false;
      vehicleactive16.active = true;
    }
	
		if (PlayerPrefs.GetInt("UnlockedVehicle17") == 1)
	{
      vehiclelocked17.active = false;
      vehicleactive17.active = true;
    }
  }
    
    }
  
  
  void OnMouseDown ()
  {
  

  }

}
