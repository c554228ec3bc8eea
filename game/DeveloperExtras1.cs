/*
 * A click sets the saved TotalZombieBrainsEarned to exactly 10000, replacing any earlier count,
 * and plays buttonsound1 at the world origin.
 */
using System;
using UnityEngine;

[Serializable]
public class DeveloperExtras1 : MonoBehaviour
{
    public AudioClip buttonsound1 = default;

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        
    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", 10000);
        AudioSource.PlayClipAtPoint(buttonsound1,new Vector3(0,0,0));

    }
}
