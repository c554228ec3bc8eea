/*
 * Returns to the scene at build index 1. backbutton does this at once; a click with the left mouse
 * button held does it after 0.3 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BackButton1 : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void backbutton()
	{
		Application.LoadLevel(1);
	}

	public virtual IEnumerator OnMouseDown()
	{
		if(Input.GetKey("mouse 0"))
		{
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel(1);
		}
	}
}
