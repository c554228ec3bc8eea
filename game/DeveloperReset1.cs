/*
 * A click erases every PlayerPrefs key, including the brain count and the unlock flags used by the
 * other scripts, and then plays buttonsound1 at the world origin.
 */
using System;
using UnityEngine;

[Serializable]
public class DeveloperReset1 : MonoBehaviour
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
        PlayerPrefs.DeleteAll();
        AudioSource.PlayClipAtPoint(buttonsound1,new Vector3(0,0,0));
    }
}
