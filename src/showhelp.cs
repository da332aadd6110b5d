/*
 * Hides the help object by moving it two screen widths right, either through yardim_kapat or on
 * Escape, the Android back key, while Constants.Instance.yardimgosterimde is set.
 */
using UnityEngine;

public class showhelp : MonoBehaviour
{
	private int sw = Screen.width;

	private GameObject yardimbtn;

	public bool yardimgosterimde;

	private void Start()
	{
		yardimbtn = GameObject.Find("yardimbuton");
	}

	public void yardim_kapat()
	{
		yardimbtn.transform.position = new Vector2(sw * 2, 0f);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && Constants.Instance.yardimgosterimde)
		{
			yardim_kapat();
		}
	}
}
