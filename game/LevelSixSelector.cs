/*
 * On a left-button click, stores 6 as ActiveLevel and loads scene build index 9.
 */
using UnityEngine;

public class LevelSixSelector : MonoBehaviour {

	void Update () {
	
		}
		
		void OnMouseDown ()
	{
		if ( Input.GetKey ("mouse 0") ){
		
			PlayerPrefs.SetInt("ActiveLevel",6);
			Application.LoadLevel (9);         
		}
	}
}
