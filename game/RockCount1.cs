using UnityEngine;

public class RockCount1 : MonoBehaviour {

	void Start () {
		
		// Each spawned instance adds one to the stored count when it starts.
		PlayerPrefs.SetInt("RocksDestroyed",PlayerPrefs.GetInt("RocksDestroyed") + 1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
