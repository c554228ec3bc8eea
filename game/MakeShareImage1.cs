using UnityEngine;
using System.Collections;
using System.IO;

public class MakeShareImage1 : MonoBehaviour {

	// Use this for initialization

	IEnumerator Start () {
		// An 800x600 RGB texture with mipmaps, read from the screen once the frame is drawn and
		// encoded as PNG into the app's persistent data folder.
		yield return new WaitForEndOfFrame();
		Texture2D screenTexture = new Texture2D(800, 600, TextureFormat.RGB24, true);
		screenTexture.ReadPixels(new Rect(0, 0, 800, 600), 0, 0);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		string destination = System.IO.Path.Combine(Application.persistentDataPath, "shareimage1.png");
		File.WriteAllBytes(destination, dataToSave);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
