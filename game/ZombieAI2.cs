/*
 * Drives one horde zombie: it idles until FuelEmptyHorde is 1, then runs toward the object named
 * ZombieVan, attacks after touching the player, and is destroyed by the van's explosion.
 */
using UnityEngine;

public class ZombieAI2 : MonoBehaviour {


	public GameObject playerposition; //main character
	public Animator zombierun;
	public int zombieanimpoint1;	


	// Use this for initialization
	void Start () {
		zombierun = GetComponent<Animator> ();
		if(zombieanimpoint1 == 0){
			zombierun.Play("Idle");}

		playerposition = GameObject.Find ("ZombieVan");
	}
	
	// Update is called once per frame
	
	void Update () {
	
		if(PlayerPrefs.GetInt ("FuelEmptyHorde") == 1){
			
			if(zombieanimpoint1 == 1){
				
				
				transform.position = Vector3.MoveTowards (transform.position, playerposition.transform.position, 0.03f );
				zombierun.Play("Running");
				zombierun.speed = 1.5f;
				
				
			}
			
			// In horde mode any state but 2 becomes 1, so an idle zombie (0) starts running on the
			// next frame.
			if(zombieanimpoint1 == 2){
				zombierun.Play("Attacking");
				
				
				
			}
			
			else{
				zombieanimpoint1 = 1;
			}
		}
	}
		
	void OnTriggerEnter(Collider objecthit){
		if(zombieanimpoint1 == 1 && objecthit.gameObject.tag == "Player" && zombieanimpoint1 == 1){
			
			
			zombieanimpoint1 = 2;
		
			
		}
	
		if(objecthit.gameObject.tag == "ZombieVanExplosion"){
		Destroy(this.gameObject);
			Debug.Log("explosion");

		}
	}
	
}
