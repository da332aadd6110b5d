/*
 * Camera that shrinks its orthographic size from 10 to 6 over one second, moves each frame to keep
 * the target at 20% across and halfway up the view, and reloads the current scene two seconds
 * after oyunsonu becomes true.
 */
using UnityEngine;

public class SmoothFollow2D : MonoBehaviour
{
	public Transform target;
	Vector3 velocity = Vector3.zero;
	float gerisayac=2f;

	void Start () {

		GetComponent<Camera>().orthographicSize=10f;
	}

	
	void Update ()
	{
		GetComponent<Camera>().orthographicSize -=4*Time.deltaTime;
		if(GetComponent<Camera>().orthographicSize<6f){
			GetComponent<Camera>().orthographicSize=6f;
		}
		
		
		if (target)
		{
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
			// delta is the world offset that would put the target at viewport (0.2, 0.5), at the
			// target's own depth.
			Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.2f, 0.5f, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, 0);

		}

		if(Constants.Instance.oyunsonu){
			gerisayac-=Time.deltaTime;
			if(gerisayac<=0){
				Constants.Instance.baslama=false;
				Application.LoadLevel(Application.loadedLevelName);
			}
		}

	}
}
