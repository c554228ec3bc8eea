/*
 * Moves a zombie by its public state field: at 1 it runs toward ZombieVan by 0.06 units per frame,
 * touching the player turns it to 2 (attacking), and it does nothing while GamePaused is nonzero.
 */
using UnityEngine;

public class ZombieAI4 : MonoBehaviour {
	

	public GameObject playerposition; //main character
	public Animator zombierun;
	public int zombieanimpoint1;	


	// Use this for initialization
	void Start () {
		zombierun = GetComponent<Animator> ();
		

		playerposition = GameObject.Find ("ZombieVan");
	}
	
	// Update is called once per frame
	
	void Update () {
		
		if (PlayerPrefs.GetInt ("GamePaused") == 0) {
			
			if (zombieanimpoint1 == 1) {
				
				
				transform.position = Vector3.MoveTowards (transform.position, playerposition.transform.position, 0.06f);
				zombierun.Play ("Running");
				
				
			}
			
			if (zombieanimpoint1 == 2) {
				zombierun.Play ("Attacking");
				
				
				
			}
			
		}

		if (PlayerPrefs.GetInt ("GameOver") == 1) {
			// Destroys only this component, which stops its movement; the GameObject remains.
			DestroyObject(this);
		}
	}
	
	void OnTriggerEnter(Collider objecthit){
		if(objecthit.gameObject.tag == "Player" && zombieanimpoint1 == 1){
			
			
			zombieanimpoint1 = 2;
			
		}
		
		if(objecthit.gameObject.tag == "Barrier"){
			Debug.Log("barrier");
		}
	}
	
}
