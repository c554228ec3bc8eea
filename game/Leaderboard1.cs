using UnityEngine;
using UnityEngine.SocialPlatforms;



	public class Leaderboard1 : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Unity calls this only when the object has a collider and is clicked.
    /// </summary>
    public void OnMouseDown()
    {
        Social.ShowLeaderboardUI();

    }

}
