/*
 * A zombie entering the trigger moves the turret target onto it, shows the bullet and sets
 * TargetedObject to 1; any other collider hides the bullet and clears the flag, as TurretBullet1
 * does after a kill.
 */
using UnityEngine;

public class TurretTrigger1 : MonoBehaviour {

	public GameObject turrettarget1;
	public GameObject turretbullet1;
	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("TargetedObject", 0);

		
	}
	
	// Update is called once per frame
	void Update () {
		

		
	}

	void OnTriggerEnter(Collider objecthit){
		
		if(objecthit.gameObject.tag == "Zombie"){
		
		turrettarget1.transform.position = objecthit.transform.position;
				
		turretbullet1.SetActive(true);

			PlayerPrefs.SetInt("TargetedObject", 1);
		}
		
		else{ //scene
			turretbullet1.SetActive(false);
			PlayerPrefs.SetInt("TargetedObject", 0);
		}
		
	}
}
