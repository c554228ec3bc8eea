/*
 * On a left-button click, stores 7 as ActiveLevel and loads scene build index 10.
 */
using UnityEngine;

public class LevelSevenSelector : MonoBehaviour {

	void Update () {
	
		}
		
		void OnMouseDown ()
	{
		if ( Input.GetKey ("mouse 0") ){
		
			PlayerPrefs.SetInt("ActiveLevel",7);
			Application.LoadLevel (10);         
		}
	}
}
