/*
 * Start runs as a coroutine that waits 0.3 seconds of scaled time and then loads scene build index
 * 14. The click handler is empty.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class SettingsButton1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(.3f);
        Application.LoadLevel(14);
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {

    }
}
