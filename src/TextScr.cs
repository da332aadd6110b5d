using UnityEngine;
using UnityEngine.UI;

public class TextScr : MonoBehaviour {
	Text txt;

	// Use this for initialization
	void Start () {
		txt = gameObject.GetComponent<Text>();
		// Shows the screen size before the first Update replaces it.
		txt.text = Screen.width.ToString()+"   "+Screen.height.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// While baslama is set, shows yg, fs1, the screen width and the dpi.
		if(Constants.Instance.baslama)
			txt.text = Constants.Instance.yg.ToString()+"    "+Constants.Instance.fs1.ToString()+"   "+Screen.width.ToString()+"   "+Screen.dpi.ToString();
		else
			txt.text="False";
	}
}
