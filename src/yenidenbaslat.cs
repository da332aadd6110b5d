/*
 * When a Car-tagged object enters this trigger while Constants.Instance.karnegosterimde is false,
 * it calls reklamgoster_int on CarBody, clears baslama and reloads the current scene.
 */
using UnityEngine;

public class yenidenbaslat : MonoBehaviour
{
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Car" && !Constants.Instance.karnegosterimde)
		{
			GameObject.Find("CarBody").GetComponent<WheelJointCarMovement>().reklamgoster_int();
			Constants.Instance.baslama = false;
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
