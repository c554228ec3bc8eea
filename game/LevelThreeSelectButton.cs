/*
 * On a click while the left mouse button is held, stores 3 as ActiveLevel and loads scene build
 * index 6.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelThreeSelectButton : MonoBehaviour
{
    public virtual void Update()
    {
        
    }

    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("ActiveLevel", 3);
            Application.LoadLevel(6);
        }
    }
}
