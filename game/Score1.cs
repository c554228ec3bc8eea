/*
 * Runs the score screen: Start loads the score and star count from PlayerPrefs, Update counts a
 * shown value up past the score and reveals stars on the way, and FixedUpdate displays the count
 * and then enlarges the final number. SkipButtonPressed is reset to 0 here and picks the counting
 * speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score1 : MonoBehaviour
{
	int scoredisplay1 = 0;	
	int hiscoredisplay1 = 0;
	int scorecounter1 = 0;
	int scorescale1 = 0;
	int amountofstarsearned1 = 0;
	int starsdisplaytimer1 = 0;
	float gametime = 0;
	public TextMesh score1;

	public GameObject scoreparticles1;
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;
	public GameObject scorecountersound1;
	public GameObject player1;
	public GameObject nextbutton1;
	public GameObject skipbutton1;
	// Use this for initialization
	void Start () {

		scoredisplay1 = PlayerPrefs.GetInt("Score");
		hiscoredisplay1 = PlayerPrefs.GetInt("HighScore");
		amountofstarsearned1 = PlayerPrefs.GetInt("AmountOfStars");

		player1.SetActive(false);
		nextbutton1.SetActive(false);
		PlayerPrefs.SetInt ("SkipButtonPressed", 0);

		}
		
	// Update is called once per frame
	void Update () {
	


		// Counting starts after 71 frames and never stops, since the timer only rises.
		if (starsdisplaytimer1 > 70){	

		if(scorecounter1 < scoredisplay1){

			if(amountofstarsearned1 >0){

				// Each window holds 199 values, so steps of 30 or 100 always land in it; the
				// achievement report repeats on each frame inside.
				if (scorecounter1 > 1400 && scorecounter1 < 1600){
			
				star1.gameObject.SetActive(true);


				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) =>{
				}
				);

					}
		
			if(amountofstarsearned1 >1){
			

				if (scorecounter1 > 2800 && scorecounter1 < 3000){

				star2.gameObject.SetActive(true);
				}
			
			if(amountofstarsearned1 > 2){
			

				if (scorecounter1 > 4200){
				star3.gameObject.SetActive(true);
				}
			}
		}
	}
			scorecountersound1.SetActive(true);
		}
		
		// Passing a score of 3000 takes 101 frames at 30 per frame.
		if (PlayerPrefs.GetInt ("SkipButtonPressed") == 0){
			scorecounter1 = scorecounter1 + 30;
			skipbutton1.SetActive(true);
		}

		if (PlayerPrefs.GetInt ("SkipButtonPressed") == 1){
		
			scorecounter1 = scorecounter1 + 100;
			skipbutton1.SetActive(false);
		}
			
	}
		
		starsdisplaytimer1++;

		if(scorecounter1 > scoredisplay1){
		nextbutton1.SetActive(true);
			skipbutton1.SetActive(false);
	}

		PlayerPrefs.SetInt ("RemoveZombies", 1);

		}
	
	void FixedUpdate()
	{
		if(scorecounter1 < scoredisplay1){
		score1.text = scorecounter1.ToString();
		}
		
		else if(scorecounter1 > scoredisplay1){
			scorecountersound1.SetActive(false);
		score1.text = scoredisplay1.ToString();
		scorescale1 ++;
		
	}
	

		// scorescale1 gains 2 per step once the count ends, so after about half the score in steps
		// the number grows to 1.2.
		if(scorescale1 > 0 && scorescale1 < scoredisplay1){
			
			score1.transform.localScale = new Vector3 (1.0f,1.0f,1.0f);
			scorescale1 ++;
			scoreparticles1.SetActive(true);
		}
		
		if(scorescale1 > scoredisplay1){
			
			score1.transform.localScale = new Vector3 (1.2f,1.2f,1.2f);
			scorescale1 ++;
		}
			
	}
	}
