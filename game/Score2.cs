using UnityEngine;
using UnityEngine.UI;

public class Score2 : MonoBehaviour
{
	int scoredisplay1 = 0;	
	  public Text score1;

		// Use this for initialization
		void Start () {
	
	
		}
		
		// Update is called once per frame
		void Update () {
		
		// Read every frame so the total stays current; an unset key shows 0.
		scoredisplay1 = PlayerPrefs.GetInt("TotalZombieBrainsEarned");
		score1.text =scoredisplay1.ToString();
		}
	}
