/*
 * Loads scene build index 15 as soon as the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleSelectButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel(15);   
    }

    public virtual void Update()
    {
        
    }
}
