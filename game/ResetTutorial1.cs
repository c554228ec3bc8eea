/*
 * When invoked, resettutorial sets the saved TutorialDisplay value to 0, plays buttonsound1 at the
 * world origin and logs a message. The mouse handler is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ResetTutorial1 : MonoBehaviour
{
    public AudioClip buttonsound1 = default;

    public virtual void Start()
    {
        
    }
    
    public virtual void Update(){}
    
    public virtual void OnMouseDown()
    {
        
    }
    
    public virtual void resettutorial()
    {
        PlayerPrefs.SetInt("TutorialDisplay", 0);
        AudioSource.PlayClipAtPoint(buttonsound1,new Vector3(0,0,0));
        Debug.Log("Tutorial Reset");
    }
}
