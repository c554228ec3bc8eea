using UnityEngine;

public class Rotate1 : MonoBehaviour {

	public float turn1;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	turn1 = PlayerPrefs.GetFloat("Rotate");
	  
    // The angle moves a share of the remaining gap each frame, about 5% at 60 fps, so it eases
    // toward the stored angle.
    if (transform.eulerAngles.y != turn1 + 2)transform.eulerAngles = Vector3.up * Mathf.LerpAngle (transform.eulerAngles.y, turn1, Time.deltaTime * 3);
   
   
   
  
  
	}
}
