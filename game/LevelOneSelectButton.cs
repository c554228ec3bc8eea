/*
 * On a click while the left mouse button is held, stores 1 as ActiveLevel and loads scene build
 * index 4.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelOneSelectButton : MonoBehaviour
{
    public virtual void Update()
    {
        
    }

    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("ActiveLevel", 1);
            Application.LoadLevel(4);
        }
    }
}
