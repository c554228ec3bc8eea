/*
 * Spends 200 zombie brains to unlock vehicle 1 on a left-button click, or toggles a popup when the
 * player has too few.
 */
using UnityEngine;

public class UnlockVehicle1 : MonoBehaviour {

public int zombiebrainsearned1;

public GameObject levelpopup1;
	// Use this for initialization
	void Start () {
	
	// The balance is read once here and then kept in this field, so each click uses this copy
	// rather than reading the key again.
	zombiebrainsearned1 = PlayerPrefs.GetInt("TotalZombieBrainsEarned");
	}
	
	// Update is called once per frame
	void Update () {
	}
  void OnMouseDown ()
  {
  if ( Input.GetKey ("mouse 0") ){
	// The balance must be more than 200. For example, 250 becomes 50 and is saved, while exactly
	// 200 opens the popup instead.
	if (zombiebrainsearned1 > 200)
	{
	
	 zombiebrainsearned1 -=200;
	PlayerPrefs.SetInt("TotalZombieBrainsEarned",zombiebrainsearned1);
	PlayerPrefs.SetInt("UnlockedVehicle1",1);
	
	}
	else if (levelpopup1.active)
      {
      levelpopup1.active = false;
      PlayerPrefs.SetInt("PopUpOn", 0);
      }
      else levelpopup1.active = true;
  
  }
  }
}
