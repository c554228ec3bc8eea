/*
 * Marks a popup as open on start and, when clicked, hides the levelpopup1 object and sets PopUpOn
 * to 2.
 */
using UnityEngine;

public class LevelLockedPopup : MonoBehaviour {

public GameObject levelpopup1;

void Start ()
{
	PlayerPrefs.SetInt("PopUpOn", 1);
}

void Update () {
}

void OnMouseDown ()
{
	
	
	levelpopup1.active = false;
	PlayerPrefs.SetInt("PopUpOn", 2);
	
	
	
	
		
	
	
}}
