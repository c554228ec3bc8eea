/*
 * Works like a fixed fade loop, but the half-cycle length is fadetimer1, which defaults to 30.
 * Below that count the alpha is applied and lowered by 0.03. Above it the alpha is applied and
 * raised by 0.03. The count equal to fadetimer1 is a hold frame.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeInAndOut2 : MonoBehaviour
{
    public int fadecount1 = 0;
    public float alpha;
    public int fadetimer1;
    
    public FadeInAndOut2()
    {
        alpha = 1f;
        fadetimer1 = 30;
    }

    public virtual void Start()
    {
        
    }

    public virtual void Update()
    {
        
        if (fadecount1 < fadetimer1)
        {
                Color c = GetComponent<Renderer>().material.color;
                c.a = alpha;
                GetComponent<Renderer>().material.color = c;
                alpha -= .03f;         
        }
        else if (fadecount1 > fadetimer1)
        {
                Color c = GetComponent<Renderer>().material.color;
                c.a = alpha;
                GetComponent<Renderer>().material.color = c;
                alpha += .03f;
            
        }
        // With fadetimer1 at 30, the reset happens at count 60. The increment below makes the next
        // cycle start at 1 with alpha 1, so every later fade-out lasts 29 frames.
        if (fadecount1 == fadetimer1 * 2)
        {
            fadecount1 = 0;
            alpha = 1;
        }
        fadecount1 = fadecount1 + 1;
    }
}
