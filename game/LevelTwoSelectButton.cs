/*
 * On a click while the left mouse button is held, stores 2 as ActiveLevel and loads scene build
 * index 5.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelTwoSelectButton : MonoBehaviour
{
    public virtual void Update()
    {
        
    }

    public virtual void OnMouseDown()
    {
        if (Input.GetKey("mouse 0"))
        {
            PlayerPrefs.SetInt("ActiveLevel", 2);
            Application.LoadLevel(5);
        }
    }
}
