/*
 * Shows and hides the two language flag buttons. They start far to the left, and ShowFlags either
 * places them next to this script's button or sends them back off-screen.
 */
using UnityEngine;

public class show_flags : MonoBehaviour
{
	private RectTransform langrect;

	private RectTransform flagrect;

	private void Start()
	{
		GameObject.Find("turkflagbutton").transform.localPosition = new Vector2(transform.position.x - 1000f, transform.position.y);
		GameObject.Find("engflagbutton").transform.localPosition = new Vector2(transform.position.x - 1000f, transform.position.y + 100f);
	}

	public void ShowFlags()
	{
		// An x below 20 is taken to mean the flags are hidden.
		if (GameObject.Find("turkflagbutton").transform.position.x < 20f)
		{
			langrect = GameObject.Find("langbutton").transform.GetComponent<RectTransform>();
			flagrect = GameObject.Find("turkflagbutton").transform.GetComponent<RectTransform>();
			// Shifted right by half the language button's width plus half the flag's width, for
			// example 54 + 86.4 for a 108-wide button and a 172.8-wide flag. The English flag goes
			// one flag height plus 2 lower.
			GameObject.Find("turkflagbutton").transform.localPosition = new Vector2(transform.localPosition.x + langrect.sizeDelta.x / 2f + flagrect.sizeDelta.x / 2f, transform.localPosition.y);
			GameObject.Find("engflagbutton").transform.localPosition = new Vector2(transform.localPosition.x + langrect.sizeDelta.x / 2f + flagrect.sizeDelta.x / 2f, transform.localPosition.y - flagrect.sizeDelta.y - 2f);
		}
		else
		{
			GameObject.Find("turkflagbutton").transform.localPosition = new Vector2(-10 * Screen.width, 0);
			GameObject.Find("engflagbutton").transform.localPosition = new Vector2(-10 * Screen.width, 0);
		}
	}
}
