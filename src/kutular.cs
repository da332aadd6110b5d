using UnityEngine;

public class kutular : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		// While the shared tus flag is set, every crate tagged "Crate" and named exactly "Crate"
		// becomes dynamic and starts to fall.
		if (Constants.Instance.tus)
		{
			GameObject[] array = GameObject.FindGameObjectsWithTag("Crate");
			foreach (GameObject gameObject in array)
			{
				if (gameObject.name == "Crate")
				{
					gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
				}
			}
		}
	}
}
