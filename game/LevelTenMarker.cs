using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 10.
/// </summary>
public class LevelTenMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",10);
	}
	

}
