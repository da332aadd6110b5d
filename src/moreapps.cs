/*
 * Opens a Google Play developer page when More_Apps is called.
 */
using UnityEngine;

public class moreapps : MonoBehaviour
{
	public void More_Apps()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
}
