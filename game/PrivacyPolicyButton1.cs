/*
 * Start runs as a coroutine. It waits half a second of scaled game time, then opens a fixed
 * privacy-policy web address through Application.OpenURL.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class PrivacyPolicyButton1 : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        Application.OpenURL("http://developer.example/privacy-policy.html");
    }
    
    public virtual void Update()
    {
        
    }
}
