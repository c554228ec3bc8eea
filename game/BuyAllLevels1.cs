/*
 * Sets the saved UnlockedAllLevels flag to 1 as soon as the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyAllLevels1 : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetInt("UnlockedAllLevels", 1);
    }

    public virtual void Update()
    {
        
    }
}
