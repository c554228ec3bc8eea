/*
 * Loads scene build index 16 as soon as the component starts; Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class LockedStatsButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(16);    
    }

    public virtual void Update()
    {
        
    }
}
