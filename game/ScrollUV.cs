/*
 * Scrolls the renderer's main texture offset at a constant rate per axis.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {
	
	// Scroll main texture based on time
	public float scrollSpeed_X = 0.5F;
	public float scrollSpeed_Y = 0.5F;



	void Update() {
		// The offset grows with total time, for example 4 s × 0.5 = 2.0, rather than accumulating
		// per frame.
		float offset_x = Time.time * scrollSpeed_X;
		float offset_y = Time.time * scrollSpeed_Y;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (offset_x, offset_y);
	}


}
