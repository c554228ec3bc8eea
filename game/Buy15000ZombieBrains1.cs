/*
 * Adds 15000 to the saved TotalZombieBrainsEarned count once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Buy15000ZombieBrains1 : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") + 15000);
    }
    
    public virtual void Update()
    {
        
    }
}
