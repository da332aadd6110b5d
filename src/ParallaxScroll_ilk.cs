/*
 * Scrolls two background layers at different rates by advancing offset with elapsed time, with
 * arkaplan held at zero. Start fixes the camera size at 6.5.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParallaxScroll_ilk : MonoBehaviour {
	public Renderer arkaplan;
	public Renderer background;
	public Renderer foreground;
	public float backgroundSpeed = 0.24f;
	public float foregroundSpeed = 0.72f;
	public float arkaplanSpeed;
	public float offset;
	public float by;
	public float fy;
	GameObject yazi;
	// Use this for initialization
	void Start () {
		GetComponent<Camera>().orthographicSize = 6.5f;
		by =-0.001f;
		fy = -0.05f;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Starting from zero, after 2 seconds background shifts 0.48 and foreground 1.44, three
		// times as fast.
		offset += Time.deltaTime;
		float background_shift = offset * backgroundSpeed;
		float foreground_shift = offset * foregroundSpeed;
		arkaplan.material.mainTextureOffset = new Vector2(0, 0);
		background.material.mainTextureOffset = new Vector2(background_shift, 0 );
		foreground.material.mainTextureOffset = new Vector2(foreground_shift,0 );
		
	}
}
