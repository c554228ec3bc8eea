/*
 * On a left-button click, stores 5 as ActiveLevel and loads scene build index 8.
 */
using UnityEngine;

public class LevelFiveSelector : MonoBehaviour {

	void Update () {
	
		}
		
		void OnMouseDown ()
	{
		if ( Input.GetKey ("mouse 0") ){
		
			PlayerPrefs.SetInt("ActiveLevel",5);
			Application.LoadLevel (8);         
		}
	}
}
