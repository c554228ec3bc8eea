using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 1.
/// </summary>
public class LevelOneMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",1);
	}
	

}
