using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 8.
/// </summary>
public class LevelEightMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",8);
	}
	

}
