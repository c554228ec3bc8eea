/*
 * Caps the frame rate at 60 on Awake, then sets the camera aspect to 16:9 and unloads unused
 * assets in Start.
 */
using UnityEngine;

[System.Serializable]
public class AspectRatio1 : MonoBehaviour
{
	public Camera cam;

	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
	}

	public virtual void Start()
	{
		cam.aspect = 1.7777778f;
		Resources.UnloadUnusedAssets();
	}

	public virtual void Update()
	{
	}
}
