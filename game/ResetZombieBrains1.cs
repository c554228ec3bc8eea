/*
 * When invoked, resetzombiebrains sets the saved TotalZombieBrainsEarned to 0 and plays
 * buttonsound1 at the world origin. Start, Update and OnMouseDown are all empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ResetZombieBrains1 : MonoBehaviour
{
    public AudioClip buttonsound1 = default;

    public virtual void Start(){}
    
    public virtual void Update(){}
   
    public virtual void OnMouseDown(){}
   
    public virtual void resetzombiebrains()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", 0);
        AudioSource.PlayClipAtPoint(buttonsound1,new Vector3(0,0,0));
    }
}
