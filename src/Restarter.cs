/*
 * Spawns the Car prefab at the motorpos object, then ends the level once when a Car-tagged
 * collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;


public class Restarter : MonoBehaviour {

	bool sonucgoster=false;
	GameObject motor;
	// Use this for initialization
	void Start () {
		motor = Instantiate(Resources.Load("Car", typeof(GameObject)) ) as GameObject;
		motor.transform.position = GameObject.Find ("motorpos").transform.position;
		motor.name="Car";

	}

	void OnTriggerEnter2D(Collider2D other){

		// sonucgoster lets the trigger act only once per instance, and nothing happens after
		// oyunsonu is set.
		if(!Constants.Instance.oyunsonu && other.tag=="Car" && !sonucgoster){
			GameObject.Find("CarBody").GetComponent<WheelJointCarMovement>().reklamgoster_int();
			Constants.Instance.bolumsonu=true;
			sonucgoster=true;
			}



	}


	void OnGUI(){

	}
}
