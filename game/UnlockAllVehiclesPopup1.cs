/*
 * When invoked, unlockallvehiclespopup activates the assigned popup object and sets the saved
 * PopUpOn value to 1. Start, Update and OnMouseDown are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class UnlockAllVehiclesPopup1 : MonoBehaviour
{
    public GameObject unlockallvehiclespopup1 = default;

    public virtual void Start()
    {
        
    }
    
    public virtual void Update()
    {
        
    }
    
    public virtual void OnMouseDown()
    {
    }
    
    public virtual void unlockallvehiclespopup()
    {
        unlockallvehiclespopup1.SetActive(true);
        PlayerPrefs.SetInt("PopUpOn", 1);
    }
}
