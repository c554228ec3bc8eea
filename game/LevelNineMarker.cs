using UnityEngine;

/// <summary>
/// On start, overwrites the stored active level with 9.
/// </summary>
public class LevelNineMarker : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt("ActiveLevel",9);
	}
	

}
