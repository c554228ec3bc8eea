/*
 * On a click while the left mouse button is held, stores 10 as ActiveLevel and loads scene build
 * index 13.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelTenSelectButton : MonoBehaviour
{
    public virtual void Update()
    {
            
    }
    
    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("ActiveLevel", 10);
            Application.LoadLevel(13);
        }
    }
}
