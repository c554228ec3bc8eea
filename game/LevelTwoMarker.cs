using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 2.
/// </summary>
public class LevelTwoMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",2);
	}
	

}
