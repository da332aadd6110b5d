/*
 * Handlers for level buttons: replay the current scene, open "Secim", or load the next numbered
 * level.
 */
using UnityEngine;

public class KarneButon : MonoBehaviour {

	int levelno;
	// Use this for initialization
	void Start () {
	
	}
	public void sonrakibolum()
	{
		
		string levelnm = Application.loadedLevelName;
		// The scene name is split into six characters plus one digit. A name like "abcdef3" loads
		// "abcdef4". At 8, "Ana_Sayfa" loads instead. Names shorter than seven characters throw.
		string bl = levelnm.Substring(6,1);
		string lvl = levelnm.Substring(0,6);
		levelno = int.Parse(bl);
		if(levelno<8)
		{
            levelno++;
			Constants.Instance.degisken=true;
			Application.LoadLevel(lvl+levelno);
		}
		else
		{
			Application.LoadLevel("Ana_Sayfa");
		}
	}
	public void levelbaslat()
	{
		Constants.Instance.degisken=true;
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void menugoster()
	{
		Constants.Instance.degisken=true;
		Application.LoadLevel("Secim");
	}
}
