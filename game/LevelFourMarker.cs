using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 4.
/// </summary>
public class LevelFourMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",4);
	}
	

}
