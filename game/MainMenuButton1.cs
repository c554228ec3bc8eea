/*
 * When invoked, playmenumusic sets the saved PlayMenuMusic value to 0; Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }
    
    public virtual void Update()
    {
        
    }
    
    public virtual void playmenumusic()
    {
        PlayerPrefs.SetInt("PlayMenuMusic", 0);
    }
}
