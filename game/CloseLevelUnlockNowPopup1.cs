/*
 * Sets PopUpOn to 1 when it starts. closelevelunlocknowpopup plays the button sound, hides the
 * unlock popup and resets PopUpOn to 0.
 */
using UnityEngine;

[System.Serializable]
public class CloseLevelUnlockNowPopup1 : MonoBehaviour
{
	public GameObject unlocklevelnowpopup;
	public AudioClip buttonsound1;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("PopUpOn", 1);
	}

	public virtual void Update()
	{
	}

	public virtual void closelevelunlocknowpopup()
	{
		AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
		unlocklevelnowpopup.SetActive(false);
		PlayerPrefs.SetInt("PopUpOn", 0);
	}
}
