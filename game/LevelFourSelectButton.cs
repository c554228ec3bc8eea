/*
 * On a click while the left mouse button is held, stores 4 as ActiveLevel and loads scene build
 * index 7.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelFourSelectButton : MonoBehaviour
{
    public virtual void Update()
    {
        
    }
    
    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("ActiveLevel", 4);
            Application.LoadLevel(7);
        }
    }
}
