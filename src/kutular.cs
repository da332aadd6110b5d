/*
 * Each frame while Constants.Instance.tus is set, every object tagged Crate and named exactly
 * Crate stops being kinematic, so physics starts moving it.
 */
using UnityEngine;

public class kutular : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (Constants.Instance.tus)
		{
			foreach (GameObject crate in GameObject.FindGameObjectsWithTag("Crate"))
			{
				if (crate.name == "Crate")
				{
					crate.GetComponent<Rigidbody2D>().isKinematic = false;
				}
			}
		}
	}
}
