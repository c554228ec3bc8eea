/*
 * Start resets PopUpOn and PlayMenuMusic to 0. A click with the left button held plays the button
 * sound, waits 0.3 seconds, then loads build index 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameStartButton1 : MonoBehaviour
{
	public AudioClip buttonsound1;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("PopUpOn", 0);
		PlayerPrefs.SetInt("PlayMenuMusic", 0);
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseDown()
	{
		if(Input.GetKey("mouse 0"))
		{
			AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel(1);
		}
	}
}
