using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;


public class GooglePlay1 : MonoBehaviour {

    static System.Action<bool> pa;

    // Use this for initialization
    void Start () {


        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate routes Social calls to Google Play Games, so the Authenticate below uses it.
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) =>
        {
                // Sets the flag GooglePlayButton1 reads, only once this callback runs: 1 when
                // signed in, 0 when sign-in failed.
                PlayerPrefs.SetInt("GooglePlay", success ? 1 : 0);
        });


        var module = StandardPurchasingModule.Instance();
        var builder = ConfigurationBuilder.Instance(module);
        builder.Configure<IGooglePlayConfiguration>().SetPublicKey(
            "YOUR_GOOGLE_PLAY_PUBLIC_KEY");
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
