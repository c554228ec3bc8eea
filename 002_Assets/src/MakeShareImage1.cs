using UnityEngine;
using System.IO;

public class MakeShareImage1 : MonoBehaviour {

	// Use this for initialization

	void Start () {
		// An 800x600 RGB texture with mipmaps, encoded as PNG into the app's persistent data
		// folder.
		Texture2D screenTexture = new Texture2D(800, 600, TextureFormat.RGB24, true);
		screenTexture.Apply();

		byte[] dataToSave = screenTexture.EncodeToPNG();
		string destination = System.IO.Path.Combine(Application.persistentDataPath, "shareimage1.png");
		File.WriteAllBytes(destination, dataToSave);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
