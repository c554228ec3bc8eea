/*
 * On start, writes 1 to each saved flag from UnlockedVehicle1 through UnlockedVehicle17. It then
 * hides the assigned vehicle-unlock popup and resets PopUpOn to 0. All of the work happens once,
 * in Start, and Update is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyAllVehicles1 : MonoBehaviour
{
    public GameObject unlockallvehiclespopup1 = default;

    public virtual void Start()
    {
        PlayerPrefs.SetInt("UnlockedVehicle1", 1);
        PlayerPrefs.SetInt("UnlockedVehicle2", 1);
        PlayerPrefs.SetInt("UnlockedVehicle3", 1);
        PlayerPrefs.SetInt("UnlockedVehicle4", 1);
        PlayerPrefs.SetInt("UnlockedVehicle5", 1);
        PlayerPrefs.SetInt("UnlockedVehicle6", 1);
        PlayerPrefs.SetInt("UnlockedVehicle7", 1);
        PlayerPrefs.SetInt("UnlockedVehicle8", 1);
        PlayerPrefs.SetInt("UnlockedVehicle9", 1);
        PlayerPrefs.SetInt("UnlockedVehicle10", 1);
        PlayerPrefs.SetInt("UnlockedVehicle11", 1);
        PlayerPrefs.SetInt("UnlockedVehicle12", 1);
        PlayerPrefs.SetInt("UnlockedVehicle13", 1);
        PlayerPrefs.SetInt("UnlockedVehicle14", 1);
        PlayerPrefs.SetInt("UnlockedVehicle15", 1);
        PlayerPrefs.SetInt("UnlockedVehicle16", 1);
        PlayerPrefs.SetInt("UnlockedVehicle17", 1);
        // The popup is hidden only after all seventeen flags are saved. If this field is
        // unassigned, the exception here skips just this step and the PopUpOn reset, and the
        // unlocks remain.
        unlockallvehiclespopup1.SetActive(false);
        PlayerPrefs.SetInt("PopUpOn", 0);
    }

    public virtual void Update()
    {
        
    }    
}
