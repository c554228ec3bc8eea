/*
 * On start, sets PopUpOn to 0, waits 0.3 seconds, then loads the scene named in LastLevelLoaded,
 * as saved by BuyBrainsButton1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CloseBuyBrainsButton1 : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		PlayerPrefs.SetInt("PopUpOn", 0);
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(PlayerPrefs.GetString("LastLevelLoaded"));
	}

	public virtual void Update()
	{
	}
}
