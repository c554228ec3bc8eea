using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 3.
/// </summary>
public class LevelThreeMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",3);
	}
	

}
