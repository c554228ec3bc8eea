using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class MoreGamesButton1 : MonoBehaviour
{
    public virtual void Start()
    {
        
    }
    
    public virtual void Update()
    {
        PlayerPrefs.SetInt("PopUpOn", 0);
    }
    
    public virtual IEnumerator Moregamesbutton1()
    {
        if (PlayerPrefs.GetInt("PopUpOn") == 0)
        {
            yield return new WaitForSeconds(0.5f);
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
        }
    }
}
