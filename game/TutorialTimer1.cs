using UnityEngine;

public class TutorialTimer1 : MonoBehaviour {


 public GameObject text1;

 public int timer1;

	// Use this for initialization
	void Start () {

    Time.timeScale = 0.04F;
    
    timer1 = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	// Counts frames rather than time, so the text appears after about 201 frames.
	if (timer1 > 200)
    {
    text1.active = true;
    timer1 = 0;
    }
   timer1 ++; 
	}
	 
}
