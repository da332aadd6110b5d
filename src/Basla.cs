/*
 * Sets up a start screen with a help image that can be opened and closed. Start sizes the objects
 * found by name. "baslabuton" fills the screen. "yedekbuton" is centred at 532/1024 of the screen
 * width, which with integer math gives 415 pixels when sw is 800. "yardimbuton" is parked off
 * screen at twice the width. yardim_goster and yardim_kapat move that help object on or off screen
 * and set the shared Constants.Instance.yardimgosterimde flag. Update reads that flag to decide
 * whether Escape closes help or quits, and whether zaman counts frames.
 */
using UnityEngine;

using UnityEngine.UI;
using System.IO;



public class Basla : MonoBehaviour {
	private RectTransform baslarect;
	private RectTransform yardimrect;
	private GameObject baslabtn;
	private GameObject yardimbtn;
	private GameObject yedek;
	private int sw, sh;
	public bool yardimgosterimde;
	public int zaman;
	string lang_text;
	// Use this for initialization
	void Start () {
		sw=Screen.width;
		sh=Screen.height;
		baslabtn = GameObject.Find("baslabuton");
		yardimbtn = GameObject.Find("yardimbuton");
		yedek= GameObject.Find("yedekbuton");
		baslabtn.transform.position = new Vector2(sw/2,sh/2);
		baslarect = (RectTransform)baslabtn.transform.GetComponent(typeof(RectTransform));
		baslarect.sizeDelta = new Vector2(sw,sh);
		
		yedek.transform.position = new Vector2(sw/2,sh/2);
		baslarect = (RectTransform)yedek.transform.GetComponent(typeof(RectTransform));
		baslarect.sizeDelta = new Vector2(532*sw/1024,sh);
		
		yardimbtn.transform.position = new Vector2(sw*2, 0);
		yardimrect = (RectTransform)yardimbtn.transform.GetComponent(typeof(RectTransform));
		yardimrect.sizeDelta = new Vector2(sw,sh);

		zaman=0;
}
	public void basla()
	{ 
		Application.LoadLevel("Ana_sayfa");
	}
	public void yardim_goster()
	{
		lang_text =read_language_text(Application.persistentDataPath);
		yardimbtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("bike_help1"+lang_text);
		Constants.Instance.yardimgosterimde=true;
		yardimbtn.transform.position = new Vector2(sw/2,sh/2);
		zaman=0;
	}
	public void yardim_kapat()
	{
		zaman=0;
		Constants.Instance.yardimgosterimde=false;
		yardimbtn.transform.position = new Vector2(sw*2, 0);
	}
	// Update is called once per frame
	void Update () {
		if(!Constants.Instance.yardimgosterimde)
		{
			zaman ++;
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (Constants.Instance.yardimgosterimde) {
				yardim_kapat ();
			} else {
				Application.Quit ();
			}
		}

	}

	string read_language_text(string dirPath)
	{
		string langu;
		// A null or empty path, or a missing lang.txt, returns "", so the sprite name stays
		// "bike_help1". Otherwise the first line becomes its suffix; an empty file gives null,
		// which concatenates as nothing.
		if (dirPath != null && dirPath.Length != 0 ){
			if (File.Exists(dirPath+"/lang.txt")){
				StreamReader theReader = File.OpenText(dirPath+"/lang.txt");
				string theLine = theReader.ReadLine();
				theReader.Close();
				langu=theLine;
			}else{
				langu="";
			}
		}else{
			langu="";
			}
		return langu;
	}
}
