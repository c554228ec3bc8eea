/*
 * Increments the saved BarriersDestroyed counter by one each time this component starts.
 */
using UnityEngine;

[System.Serializable]
public class BarrierCount1 : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("BarriersDestroyed", PlayerPrefs.GetInt("BarriersDestroyed") + 1);
	}

	public virtual void Update()
	{
	}
}
