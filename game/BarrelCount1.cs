/*
 * Increments the saved BarrelsDestroyed counter by one each time this component starts.
 */
using UnityEngine;

[System.Serializable]
public class BarrelCount1 : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("BarrelsDestroyed", PlayerPrefs.GetInt("BarrelsDestroyed") + 1);
	}

	public virtual void Update()
	{
	}
}
