using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 5.
/// </summary>
public class LevelFiveMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",5);
	}
	

}
