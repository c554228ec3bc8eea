using UnityEngine;

public class RemoveZombies1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so this object is removed once the flag becomes 1.
		if (PlayerPrefs.GetInt("RemoveZombies") == 1)Destroy(gameObject);
	}
}
