/*
 * Keeps two pairs of settings labels in step with PlayerPrefs every frame: sign-in/sign-out from
 * GooglePlay and the lighting pair from RealTimeLighting. lighting1 flips RealTimeLighting between
 * 0 and 1 and updates the lighting pair at once. Lighting1 reads the same key and maps 1 to
 * quality level 1 and 0 to level 6.
 */
using UnityEngine;

public class Settings1 : MonoBehaviour {

	public GameObject signintext1;
	public GameObject signouttext1;
	public GameObject realtimelightingon1;
	public GameObject realtimelightingoff1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// A value other than 0 or 1 matches neither branch, so the labels keep their current state.
	if (PlayerPrefs.GetInt("GooglePlay") == 1)
	{
	signintext1.SetActive(false);
	signouttext1.SetActive(true);
	}
	else if (PlayerPrefs.GetInt("GooglePlay") == 0)
	{
	signintext1.SetActive(true);
	signouttext1.SetActive(false);
	}
	
	// A RealTimeLighting value of 0 shows realtimelightingon1, and 1 shows realtimelightingoff1.
	if (PlayerPrefs.GetInt("RealTimeLighting") == 0)
	{
	realtimelightingon1.SetActive(true);
	realtimelightingoff1.SetActive(false);
	}
	else if (PlayerPrefs.GetInt("RealTimeLighting") == 1)
	{
	realtimelightingon1.SetActive(false);
	realtimelightingoff1.SetActive(true);
	}
	
	}
	
	/// <summary>
	/// A value other than 0 or 1 leaves the key unchanged, so the toggle does nothing until the key
	/// is 0 or 1.
	/// </summary>
	public void lighting1 ()
	{
	if (PlayerPrefs.GetInt("RealTimeLighting") == 1)
	{
	PlayerPrefs.SetInt("RealTimeLighting",0);
	realtimelightingon1.SetActive(true);
	realtimelightingoff1.SetActive(false);
	}
	else if (PlayerPrefs.GetInt("RealTimeLighting") == 0)
	{
	PlayerPrefs.SetInt("RealTimeLighting",1);
	realtimelightingon1.SetActive(false);
	realtimelightingoff1.SetActive(true);
	}
	}
}
