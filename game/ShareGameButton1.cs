/*
 * Opens the Android share sheet with a store link and, when present, the screenshot that
 * MakeShareImage1 writes to the persistent data folder. It builds an ACTION_SEND intent through
 * Unity's Java bridge and starts it from the current Unity activity.
 */
using UnityEngine;

public class ShareGameButton1 : MonoBehaviour {
	
	private string subject = "Zombie Highway Nightmare";
	private string title = "Download Now!";
	private string body = "https://play.google.com/store/apps/details?id=com.melrera.zombiegame1";
	/// <summary>
	/// The leading slash lets plain concatenation with persistentDataPath form a full path.
	/// </summary>
	private string imageFileName = "/shareimage1.png";
	public void shareText(){
		
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// Intent setters return the intent itself, hence Call<AndroidJavaObject>.
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
		
		intentObject.Call<AndroidJavaObject>("setType", "image/*");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), title);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		
		
		
		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");

		AndroidJavaObject fileObject = new AndroidJavaObject("java.io.File", Application.persistentDataPath + imageFileName);
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("fromFile", fileObject);


		bool fileExist = fileObject.Call<bool>("exists");
		Debug.Log("File exist : " + fileExist);
		
		if(fileExist){
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
		}
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

		currentActivity.Call("startActivity", intentObject);
	}
	
	
}
