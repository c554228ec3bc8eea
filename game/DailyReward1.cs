/*
 * A click on its collider adds 100 to the saved TotalZombieBrainsEarned and deactivates this
 * GameObject, so one activation pays out once.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyReward1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {

    }

    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetInt("TotalZombieBrainsEarned", PlayerPrefs.GetInt("TotalZombieBrainsEarned")+100);
        gameObject.SetActive(false);
    }
}
