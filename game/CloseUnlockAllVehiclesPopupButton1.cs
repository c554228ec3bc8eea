/*
 * When clicked while the left mouse button is held, hides the assigned popup and resets PopUpOn to
 * 0.
 */
using UnityEngine;

[System.Serializable]
public class CloseUnlockAllVehiclesPopupButton1 : MonoBehaviour
{
	public GameObject closeunlockallvehiclespopup;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if(Input.GetKey("mouse 0"))
		{
			closeunlockallvehiclespopup.SetActive(false);
			PlayerPrefs.SetInt("PopUpOn", 0);
		}
	}
}
