/*
 * Adds 50000 to the saved TotalZombieBrainsEarned count once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Buy50000ZombieBrains3 : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") + 50000);
    }

    public virtual void Update()
    {

    }
}
