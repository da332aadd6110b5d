/*
 * Moves the object clockwise each physics tick on a radius-4 circle around the world origin,
 * keeping its starting z.
 */
using UnityEngine;

public class Rotate2 : MonoBehaviour {


	
	
	Vector3 rt;
	float angle1;
	float rad=4f;
	GameObject plt1;
	// Use this for initialization
	
	void Start () {
		
		
		rt = transform.position;
		angle1 = 2 * Mathf.PI;
		
		
	}
	
	void FixedUpdate () {
		
		// One full circle takes about 628 ticks (2π / 0.01).
		angle1 -= 0.01f;
		if(angle1<0){
			angle1=2 * Mathf.PI;
		}

		rt.x = Mathf.Cos(angle1) * rad;
		rt.y = Mathf.Sin(angle1) * rad;
		transform.position = rt;
	}
}
