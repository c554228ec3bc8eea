using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 7.
/// </summary>
public class LevelSevenMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",7);
	}
	

}
