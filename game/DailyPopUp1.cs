/*
 * Start shows the daily popup when today's day of month differs from the day saved under "Date1",
 * and saves today's day so the popup stays hidden until it changes.
 */
using System;
using UnityEngine;


	public class DailyPopUp1 : MonoBehaviour {

    public float time1;
    public float time2;
    public GameObject dailypopup1;

	// Use this for initialization
	void Start () {

        // A missing key reads as 0, which no day number equals, so the first launch shows the
        // popup.
        time1 = PlayerPrefs.GetFloat("Date1");
        time2 = DateTime.Now.Day;

        if (time2 != time1)
        {
            PlayerPrefs.SetFloat("Date1", time2);
            dailypopup1.SetActive(true);
        }

        
        Debug.Log(time1);
        Debug.Log(time2);



    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
