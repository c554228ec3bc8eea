/*
 * Adds 25000 to the saved TotalZombieBrainsEarned count once, when the component starts.
 */
using System;
using UnityEngine;

[Serializable]
public class Buy25000ZombieBrains2 : MonoBehaviour
{
    public virtual void Start()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned") + 25000);
    }

    public virtual void Update()
    {

    }
}
