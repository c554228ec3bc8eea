/*
 * When invoked, backbutton1 loads scene build index 3; Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleSelectBackButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }
    
    public virtual void Update()
    {
        
    }
    
    public virtual void backbutton1()
    {
        Application.LoadLevel(3);
    }
}
