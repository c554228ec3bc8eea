using UnityEngine;

public class RateGameButton1 : MonoBehaviour {

	// Use this for initialization
	void Start ()
	
	{
	// The store page opens as soon as this object starts.
	Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.zombiegame1");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
