/*
 * Sets PopUpOn to 1 when it starts. ClosePopup plays the button sound, hides the locked-level
 * popup and sets PopUpOn to 2.
 */
using UnityEngine;

[System.Serializable]
public class CloseLevelLockedPopup1 : MonoBehaviour
{
	public GameObject closelevellockedpopup;
	public AudioClip buttonsound1;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("PopUpOn", 1);
	}

	public virtual void Update()
	{
	}

	public virtual void ClosePopup()
	{
		AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
		closelevellockedpopup.SetActive(false);
		PlayerPrefs.SetInt("PopUpOn", 2);
	}
}
