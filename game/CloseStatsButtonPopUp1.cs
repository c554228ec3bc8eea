/*
 * Deactivates its own GameObject when its collider is clicked; Start and Update are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class CloseStatsButtonPopUp1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {
        
    }
    
    public virtual void OnMouseDown()
    {
        gameObject.SetActive(false);
    }
}
