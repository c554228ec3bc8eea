/*
 * When invoked, unlockalllevelspopup shows the assigned popup object and sets PopUpOn to 1. Start,
 * Update and OnMouseDown are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class UnlockAllLevelsPopup1 : MonoBehaviour
{
    public GameObject unlockalllevelspopup1 = default;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void OnMouseDown()
    {
    }
    public virtual void unlockalllevelspopup()
    {
        unlockalllevelspopup1.SetActive(true);
        PlayerPrefs.SetInt("PopUpOn", 1);
    }
}
