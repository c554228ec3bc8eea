/*
 * On a left-button click, stores 9 as ActiveLevel and loads scene build index 12.
 */
using UnityEngine;

public class LevelNineSelector : MonoBehaviour {

	void Update () {
	
		}
	
		
		void OnMouseDown ()
	{
		if ( Input.GetKey ("mouse 0") ){
		
			PlayerPrefs.SetInt("ActiveLevel",9);
			Application.LoadLevel (12);         
		}
	}
}
