using UnityEngine;

public class TurretBullet1 : MonoBehaviour {

	public GameObject turrettarget1;
	public GameObject turretbullet1;

	// Use this for initialization
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
	

	}

	void OnTriggerEnter(Collider objecthit){
		
		if(objecthit.gameObject.tag == "Zombie"){
			
			Object.DestroyObject(objecthit.gameObject);
			// Clears the targeting flag that TurretTrigger1 sets when it aims.
			PlayerPrefs.SetInt("TargetedObject", 0);
		}	

		if(objecthit.gameObject.tag == "Scene"){
		Debug.Log ("Scene Hit");
		}
		
	}


}
