/*
 * When invoked, skipbutton1 records a press by setting the saved SkipButtonPressed value to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class SkipButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }
    
    public virtual void Update()
    {
        
    }
    
    public virtual void skipbutton1()
    {
        PlayerPrefs.SetInt("SkipButtonPressed", 1);
    }
}
