/*
 * Zooms the camera in at level start, then sets baslama and info on Constants. Every frame it also
 * sets texture offsets on three renderers.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParallaxScroll : MonoBehaviour {
	public Renderer arkaplan;
	public Renderer background;
	public Renderer foreground;
	public float backgroundSpeed = 0.15f;
	public float foregroundSpeed = 0.25f;
	public float arkaplanSpeed;
	public float offset;
	bool islemtamam = false;
	public float by;
	public float fy;
	GameObject yazi;
	// Use this for initialization
	void Start () {
		GetComponent<Camera>().orthographicSize = 11.5f;
		by =-0.001f;
		fy = -0.05f;
		
	}
	
	// Update is called once per frame
	void Update () {
		if( !islemtamam)
		{
			GetComponent<Camera>().orthographicSize -= 4*Time.deltaTime;
			if(by<0)
			{
				by += Time.deltaTime/28;
			}
			if(fy<0)
			{
				fy += Time.deltaTime/14;
			}
			// Size falls from 11.5 by 4 per second, so it reaches 7.5 after about one second,
			// where it is clamped once.
			if(GetComponent<Camera>().orthographicSize<7.5f)
			{
				GetComponent<Camera>().orthographicSize =7.5f;
				islemtamam = true;
				Constants.Instance.baslama= true;
				Constants.Instance.info= true;
			}
		}
		// Each layer shifts by the public offset times its speed, while arkaplan stays at zero.
		float background_shift = offset * backgroundSpeed;
		float foreground_shift = offset * foregroundSpeed;
		arkaplan.material.mainTextureOffset = new Vector2(0, 0);
		background.material.mainTextureOffset = new Vector2(background_shift, 0 );
		foreground.material.mainTextureOffset = new Vector2(foreground_shift,0 );
		
	}
}
