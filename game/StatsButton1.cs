/*
 * Loads scene build index 16 immediately when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class StatsButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(16);        
    }

    public virtual void Update()
    {
        
    }
}
