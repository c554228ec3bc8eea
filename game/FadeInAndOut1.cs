/*
 * Cycles the alpha of this object's material once per frame using fadecount1. While the count is
 * below 60, the current alpha is applied and then lowered by 0.03. Count 60 is a one-frame hold.
 * From 61 to 120 the alpha is applied and raised by 0.03.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeInAndOut1 : MonoBehaviour
{
    public int fadecount1 = 0;
    public float alpha;

    public FadeInAndOut1()
    {
        alpha = .7f;
    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
           
        if (fadecount1 < 60)
        {
                Color c = GetComponent<Renderer>().material.color;
                c.a = alpha;
                GetComponent<Renderer>().material.color = c;
                alpha -= .03f;         
        }
        else if (fadecount1 > 60)
        {
                Color c = GetComponent<Renderer>().material.color;
                c.a = alpha;
                GetComponent<Renderer>().material.color = c;
                alpha += .03f;
            
        }
        // At 120 the counter resets to 0, and the increment below makes it 1. Later cycles
        // therefore fade for 59 frames, starting from alpha 1 instead of 0.7.
        if (fadecount1 == 120)
        {
            fadecount1 = 0;
            alpha = 1;
        }
        fadecount1 = fadecount1 + 1;
    }
}
