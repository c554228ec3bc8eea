using UnityEngine;

public class TitleTextTimer1 : MonoBehaviour {

public GameObject titleplane1;

public int oncount1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The title shows on the fifth frame, because the check comes before the increment.
	if (oncount1 > 3)titleplane1.SetActive(true);
	oncount1 ++;
	}
}
