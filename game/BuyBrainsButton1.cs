/*
 * On start, plays the button sound and saves the current scene name under LastLevelLoaded, which
 * CloseBuyBrainsButton1 loads later. It then waits 0.3 seconds and loads build index 17.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

[System.Serializable]
public class BuyBrainsButton1 : MonoBehaviour
{
	public AudioClip buttonsound1;

	public virtual IEnumerator Start()
	{
		AudioSource.PlayClipAtPoint(buttonsound1, new Vector3(0, 0, 0));
		Scene thisscene = SceneManager.GetActiveScene();
		PlayerPrefs.SetString("LastLevelLoaded", thisscene.name);
		yield return new WaitForSeconds(0.3f);
		Application.LoadLevel(17);
	}

	public virtual void Update()
	{
	}
}
