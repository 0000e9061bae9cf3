/*
 * Scrolls this object's renderer texture by setting its offset each frame to elapsed seconds times
 * a per-axis speed.
 */
using UnityEngine;

[System.Serializable]
public class ScrollUV : MonoBehaviour {
	public float scrollSpeed_X;
	public float scrollSpeed_Y;
	
	public ScrollUV () {
		scrollSpeed_X = 0.5f;
		scrollSpeed_Y = 0.5f;
	}
	
	public void Update () {
		// The offset is recomputed from the total time rather than added to each frame, so at 4
		// seconds and a speed of 0.5 it is 2.0.
		float offset_X = Time.time * scrollSpeed_X;
		float offset_Y = Time.time * scrollSpeed_Y;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offset_X, offset_Y);
	}
	
	public void Main () {}
}
