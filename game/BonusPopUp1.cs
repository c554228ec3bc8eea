/*
 * Counts down 200 fixed-update steps, hides the assigned popup when the count drops below 1, then
 * restarts the count at 200.
 */
using UnityEngine;

[System.Serializable]
public class BonusPopUp1 : MonoBehaviour
{
	public int closetimer1;
	public GameObject bonuspopup1;
	
	public BonusPopUp1()
	{
		closetimer1 = 200;
	}

	public virtual void Start()
	{
	}

	public virtual void FixedUpdate()
	{
		closetimer1--;
		if(closetimer1 < 1)
		{
			bonuspopup1.SetActive(false);
			closetimer1 = 200;
		}
	}
}
