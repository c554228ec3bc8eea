/*
 * Turns on star objects once at start from the AmountOfStars key. Any other value, including 0,
 * activates none of them.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockedStars1 : MonoBehaviour {

public GameObject star1;
public GameObject star2;
public GameObject star3;

public int starsearned;


	// Use this for initialization
	void Start () {
	
	starsearned = PlayerPrefs.GetInt("AmountOfStars");

	// One star lights only the middle object, star2. Two stars light star1 and star3, and three
	// light all of them.
	if (starsearned == 1)star2.gameObject.SetActive(true);
	
	if (starsearned == 2)
	{
	star1.gameObject.SetActive(true);
	star3.gameObject.SetActive(true);
	}
	
	if (starsearned == 3)
	{
	star1.gameObject.SetActive(true);
	star2.gameObject.SetActive(true);
	star3.gameObject.SetActive(true);
	}
	}
	
	// Update is called once per frame
	void Update () {
	}
	  
	 
	 
}
