/*
 * Runs the sound toggle and places the menu layout. On start it creates ses.txt holding 0 if the
 * file is missing, reads it into sesvaryok, shows the matching speaker sprite and copies the on or
 * off state to Constants.Instance.sesvar for other scripts. It then sizes and places the buttons,
 * flags and texts from the screen size. ses_ac_kapa flips the state and saves it each time.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class sesayar : MonoBehaviour
{
	private int sw;

	private int sh;

	private RectTransform sesrect;

	private RectTransform helprect;

	private RectTransform morerect;

	private RectTransform langrect;

	private RectTransform turkflagrect;

	private RectTransform engflagrect;

	private RectTransform titlerect;

	private RectTransform taprect;

	private GameObject sesbtn;

	private GameObject helpbtn;

	private GameObject morebtn;

	private GameObject langbtn;

	private GameObject turkflagbtn;

	private GameObject engflagbtn;

	public int sesvaryok;

	private void Start()
	{
		sw = Screen.width;
		sh = Screen.height;
		ses_dosyasi_olustur(Application.persistentDataPath);
		sesdurumu_oku(Application.persistentDataPath);
		sesbtn = GameObject.Find("sesbuton");
		helpbtn = GameObject.Find("helpbutton");
		morebtn = GameObject.Find("morebutton");
		langbtn = GameObject.Find("langbutton");
		turkflagbtn = GameObject.Find("turkflagbutton");
		engflagbtn = GameObject.Find("engflagbutton");
		// Only 1 means sound on; 0 or any other stored number counts as off.
		if (sesvaryok == 1)
		{
			sesbtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("hoparlor_acik");
			Constants.Instance.sesvar = true;
		}
		else
		{
			sesbtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("hoparlor_kapali");
			Constants.Instance.sesvar = false;
		}
		sesrect = sesbtn.transform.GetComponent<RectTransform>();
		// Buttons are squares one tenth of the screen width, set that far in from each corner. At
		// 1080 by 1920 each is 108 pixels and this one sits at (972, 1812). Integer division
		// truncates, so a 1366 width gives 136.
		sesrect.sizeDelta = new Vector2(sw / 10, sw / 10);
		sesrect.transform.position = new Vector2(sw - sw / 10, sh - sw / 10);
		helprect = helpbtn.transform.GetComponent<RectTransform>();
		helprect.sizeDelta = new Vector2(sw / 10, sw / 10);
		helprect.transform.position = new Vector2(sw - sw / 10, sw / 10);
		morerect = morebtn.transform.GetComponent<RectTransform>();
		morerect.sizeDelta = new Vector2(sw / 10, sw / 10);
		morerect.transform.position = new Vector2(sw / 10, sw / 10);
		langrect = langbtn.transform.GetComponent<RectTransform>();
		langrect.sizeDelta = new Vector2(sw / 10, sw / 10);
		langrect.transform.position = new Vector2(sw / 10, sh - sw / 10);
		turkflagrect = turkflagbtn.transform.GetComponent<RectTransform>();
		// Flags are 1.6 times as wide as the buttons and start at a negative x, left of the
		// screen.
		turkflagrect.sizeDelta = new Vector2(sw * 1.6f / 10f, sw / 10);
		turkflagrect.transform.position = new Vector2(-sw / 10, sh - sw / 10);
		engflagrect = engflagbtn.transform.GetComponent<RectTransform>();
		engflagrect.sizeDelta = new Vector2(sw * 1.6f / 10f, sw / 10);
		engflagrect.transform.position = new Vector2(-sw / 10, sh - sw / 10);
		titlerect = GameObject.Find("yaristext").GetComponent<Text>().GetComponent<RectTransform>();
		// Title and tap text are half the screen wide and centred, near the top and near the
		// bottom.
		titlerect.sizeDelta = new Vector2(sw / 2, sh / 6);
		titlerect.transform.position = new Vector2(sw / 2, sh - sh / 10);
		taprect = GameObject.Find("taptext").GetComponent<Text>().GetComponent<RectTransform>();
		taprect.sizeDelta = new Vector2(sw / 2, sh / 10);
		taprect.transform.position = new Vector2(sw / 2, sh / 10);
	}

	private void Update()
	{
	}

	public void ses_ac_kapa()
	{
		// Any value other than 0 turns sound off, so after a toggle the value is always 0 or 1.
		if (sesvaryok == 0)
		{
			sesvaryok = 1;
			sesbtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("hoparlor_acik");
			sesdurumu_kaydet(Application.persistentDataPath);
			Constants.Instance.sesvar = true;
		}
		else
		{
			sesvaryok = 0;
			sesbtn.GetComponent<Image>().sprite = Resources.Load<Sprite>("hoparlor_kapali");
			sesdurumu_kaydet(Application.persistentDataPath);
			Constants.Instance.sesvar = false;
		}
	}

	private void ses_dosyasi_olustur(string dirPath)
	{
		// The file is written only when it is missing, so a saved choice is kept.
		if (dirPath != null && dirPath.Length > 0 && !File.Exists(dirPath + "/ses.txt"))
		{
			StreamWriter streamWriter = File.CreateText(dirPath + "/ses.txt");
			streamWriter.WriteLine("0");
			streamWriter.Close();
		}
	}

	private void sesdurumu_oku(string dirPath)
	{
		if (dirPath != null && dirPath.Length > 0 && File.Exists(dirPath + "/ses.txt"))
		{
			StreamReader streamReader = File.OpenText(dirPath + "/ses.txt");
			string s = streamReader.ReadLine();
			// A line that is not a whole number, for example from an empty file, reads as 0 (off).
			int.TryParse(s, out sesvaryok);
			streamReader.Close();
		}
	}

	private void sesdurumu_kaydet(string dirPath)
	{
		if (dirPath != null && dirPath.Length > 0)
		{
			// CreateText replaces the file's contents with the current value alone.
			StreamWriter streamWriter = File.CreateText(dirPath + "/ses.txt");
			streamWriter.WriteLine(sesvaryok);
			streamWriter.Close();
		}
	}
}
