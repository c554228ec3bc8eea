using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SlowMoTrigger1 : MonoBehaviour {
	bool slowmoactive = false;
	public float timer1 = 0;
	public float slowMotionTime = 2;
	public float slowMotionAmount = 0.4f;


	// Use this for initialization
	void Start () {
		
		// timeScale is global and survives scene loads, so it is reset to full speed here.
		Time.timeScale = 1.0f;
		PlayerPrefs.SetInt ("SlowMo", 1);
		

		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}

	void OnTriggerEnter(Collider objecthit){

		if(objecthit.gameObject.tag == "Player"){

				Time.timeScale = slowMotionAmount;

			slowmoactive = true;
			
			StartCoroutine( removeaftertime() );
			
		}
		
	}

	
	IEnumerator removeaftertime(){
		// Waits in real time because scaled time is slowed: 2 seconds at 0.4 would otherwise take
		// 5 real seconds. Full speed returns only while the slow motion is still in force, so a
		// pause (time scale 0) meanwhile stays paused.
		yield return new WaitForSecondsRealtime(slowMotionTime);
		slowmoactive = false;
		if (Time.timeScale == slowMotionAmount)
			Time.timeScale = 1.0f;
		
	}
}
