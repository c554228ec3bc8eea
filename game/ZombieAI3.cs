using UnityEngine;

public class ZombieAI3 : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
		// A yaw of 180 degrees turns it around, so the forward step walks the other way.
		transform.localEulerAngles = new Vector3( 0 , 180, 0);
		
	}
	
	// Update is called once per frame

	void Update () {
		
		// Moves along its local forward at half a unit per second.
		transform.Translate( Vector3.forward * Time.deltaTime /2);

	}
	
}
