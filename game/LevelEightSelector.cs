/*
 * On a left-button click, stores 8 as ActiveLevel and loads scene build index 11.
 */
using UnityEngine;

public class LevelEightSelector : MonoBehaviour {

	void Update () {
	
		}
		
		void OnMouseDown ()
	{
		if ( Input.GetKey ("mouse 0") ){
		
			PlayerPrefs.SetInt("ActiveLevel",8);
			Application.LoadLevel (11);         
		}
	}
}
