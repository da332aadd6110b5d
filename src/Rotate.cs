/*
 * Spins the object about z each physics tick by a slowly growing step.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {

	Vector3 rt;
	void Start () {
		rt.z=transform.rotation.z;
	
	}
	
	void FixedUpdate () {
		rt.z+=0.001f;
		if(rt.z>3.14f){
			rt.z=0;
		}
		transform.Rotate(rt);
	}
}
