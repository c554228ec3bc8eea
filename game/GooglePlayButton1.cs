/*
 * Toggles Google Play Games sign-in from a button, with the "GooglePlay" PlayerPrefs flag as the
 * only record of the state. Signing out changes the flag and the texts at once. Signing in changes
 * them only inside the authentication callback.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;


public class GooglePlayButton1 : MonoBehaviour {

    public GameObject signintext1;
    public GameObject signouttext1;
    public GameObject googleplaypopup1;
	
    /// <summary>
    /// A flag value other than 0 or 1 matches neither branch, so the call does nothing.
    /// </summary>
    public void signinorout(){

        if (PlayerPrefs.GetInt("GooglePlay") == 1)
        {
            PlayGamesPlatform.Instance.SignOut();
            PlayerPrefs.SetInt("GooglePlay", 0);
            signintext1.SetActive(true);
            signouttext1.SetActive(false);
            googleplaypopup1.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("GooglePlay") == 0)
        {
            PlayGamesPlatform.Activate();
            // Texts and flag change only once the authentication callback runs, and only when
            // sign-in succeeded.
            Social.localUser.Authenticate((bool success) =>
            {
                if (!success)
                    return;
                signintext1.SetActive(false);
                signouttext1.SetActive(true);
                PlayerPrefs.SetInt("GooglePlay", 1);
            });

        }

    }
}
