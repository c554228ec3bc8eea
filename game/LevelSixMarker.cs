using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 6.
/// </summary>
public class LevelSixMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",6);
	}
	

}
