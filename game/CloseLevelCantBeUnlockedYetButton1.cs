/*
 * Update hides the locked-level popup on every frame while this component is active. ClosePopUp1
 * plays the button sound, hides both popups and sets PopUpOn to 2.
 */
using UnityEngine;

[System.Serializable]
public class CloseLevelCantBeUnlockedYetButton1 : MonoBehaviour
{
	public GameObject closecantunlockyetpopup;
	public GameObject closelevellockedpopup;
	public AudioClip buttonsound1;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		closelevellockedpopup.SetActive(false);
	}

	public virtual void ClosePopUp1()
	{
		AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
		closelevellockedpopup.SetActive(false);
		closecantunlockyetpopup.SetActive(false);
		PlayerPrefs.SetInt("PopUpOn", 2);
	}
}
