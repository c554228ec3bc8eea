/*
 * Raises the FuelEmptyHorde flag, which ZombieAI2 waits on, when the player enters this trigger;
 * Start resets it to 0.
 */
using UnityEngine;

public class ZombieAI1 : MonoBehaviour {

	public int doubletaptimer1 = 0;
	public GameObject doubletap1;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("FuelEmptyHorde", 0);

		
	}
	
	// Update is called once per frame
	void Update () {
	
		// The check runs before the increment, so the object appears on the sixth frame.
		if(doubletaptimer1 > 4){
		doubletap1.SetActive(true);
		
		}
		doubletaptimer1 ++;
	}

	void OnTriggerEnter(Collider objecthit){
		if(objecthit.gameObject.tag == "Player"){
			
			PlayerPrefs.SetInt ("FuelEmptyHorde", 1);
			Debug.Log ("Player spotted");
		}
		
	}
	
}
