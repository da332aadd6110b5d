/*
 * Runs the menu scene's camera and its text. On start it reads the first line of lang.txt to
 * choose Turkish or English, sets the title and three labels from a comma-separated text resource,
 * and hides both flag buttons. Each frame the camera follows target. Each fixed step it checks
 * whether the camera has passed the yol4 object, and when it has, it shifts Car sideways by how
 * far ilkyol has moved since a saved baseline. set_language calls Set_Game_Title_tr,
 * Set_Game_Title_eng and Set_Screen_texts after a language is picked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ilkkamera : MonoBehaviour
{
	private GameObject moto;

	private GameObject yolilk;

	private GameObject yolson;

	private GameObject kamera;

	private Vector3 velocity = Vector3.zero;

	public Transform target;

	private Vector2 point1;

	private Vector2 point2;

	private Vector2 point3;

	private Vector2 point4;

	private Vector2 bxy;

	private float fark;

	private int sayi;

	private int sayici;

	private bool ilk = true;

	private bool yenileme = true;

	private float sw = Screen.width;

	private float sh = Screen.height;

	private GUIStyle largefont;

	private GUIStyle smallfont;

	private Font tapfont;

	public int[] harfgenislikleri;

	private float yazigen;

	private float fontorani;

	private float fss;

	private float fsl;

	private string game_title;
	
	
	private string lang_text;

	private void Start()
	{
		
		// Only the exact text tr selects Turkish; an empty, missing or different value selects
		// English.
		lang_text = read_language_text(Application.persistentDataPath);
		if (lang_text == "tr")
		{
			Set_Game_Title_tr();
		}
		else
		{
			Set_Game_Title_eng();
		}
		
		harfgenislikleri = new int[]
		{
			51, 49, 49, 89, 101, 89, 84, 29, 47, 47,
			63, 67, 41, 39, 32, 72, 67, 67, 67, 67,
			67, 67, 67, 67, 67, 67, 32, 41, 66, 67,
			66, 52, 124, 94, 106, 97, 115, 80, 144, 110,
			138, 115, 102, 97, 82, 130, 111, 108, 107, 117,
			110, 121, 135, 96, 118, 137, 126, 126, 118, 57,
			74, 62, 66, 66, 66, 62, 48, 49, 49, 49,
			56, 59, 54, 36, 43, 64, 39, 85, 57, 50,
			72, 63, 45, 41, 41, 55, 47, 74, 60, 52,
			52
		};
		kamera = GameObject.Find("Main Camera");
		yolson = GameObject.Find("yol4");
		yolilk = GameObject.Find("ilkyol");
		moto = GameObject.Find("Car");
		largefont = new GUIStyle();
		// Font sizes scale with screen height: at 1080 pixels the large style gets 180 and the
		// small one 72.
		fsl = sh / 6f;
		largefont.fontSize = (int)fsl;
		tapfont = (Font)Resources.Load("ARBERKLEY", typeof(Font));
		largefont.font = tapfont;
		largefont.normal.textColor = Color.white;
		smallfont = new GUIStyle();
		fss = sh / 15f;
		smallfont.fontSize = (int)fss;
		smallfont.font = tapfont;
		smallfont.normal.textColor = Color.black;
		Set_Screen_texts();
	}

	public void Set_Screen_texts()
	{
		lang_text = read_language_text(Application.persistentDataPath);
		Text langbuttontext = getChildFrom("Text",GameObject.Find("langbutton") ).GetComponent<Text>();
		Text morebuttontext = getChildFrom("Text",GameObject.Find("morebutton") ).GetComponent<Text>();
		Text taptext = GameObject.Find("taptext").GetComponent<Text>();
		// The resource name is main plus the language code, so English loads main and Turkish
		// loads maintr. The text needs at least three comma-separated fields, in the order
		// language button, more button, tap text.
		string[] texts = Resources.Load<TextAsset>("main"+lang_text).text.Split(',');
		langbuttontext.text = texts[0];
		morebuttontext.text = texts[1];
		taptext.text = texts[2];
	}
	
	/// <summary>
	/// Searches direct children only, keeps the last match, and returns null when no child has that
	/// name.
	/// </summary>
	private GameObject getChildFrom(string name, GameObject from) {
		GameObject result = null;
		foreach (Transform child in from.transform) {
			if (child.name == name) { result =  child.gameObject; }
		}
		return result;
	}

	/// <summary>
	/// Returns the first line of lang.txt in the given folder, or an empty string when the path is
	/// empty or the file does not exist.
	/// </summary>
	private string read_language_text(string dirPath)
	{
		string text = "";
		if (dirPath != null && dirPath.Length > 0)
		{
			if (System.IO.File.Exists(dirPath + "/lang.txt"))
			{
				System.IO.StreamReader streamReader = System.IO.File.OpenText(dirPath + "/lang.txt");
				text = streamReader.ReadLine();
				streamReader.Close();
				return text;
			}
			return "";
		}
		return "";
	}

	public void Set_Game_Title_tr()
	{
		GameObject.Find("yaristext").GetComponent<Text>().text = "Motor Yarışı";

		GameObject turkflag = GameObject.Find("turkflagbutton");
		// Moving both flags ten screen widths to the left takes them off-screen once a language
		// has been applied.
		turkflag.transform.localPosition = new Vector2(-10 * Screen.width, 0);
		GameObject engflag = GameObject.Find("engflagbutton");
		engflag.transform.localPosition = new Vector2(-10 * Screen.width, 0);
	}

	public void Set_Game_Title_eng()
	{
		GameObject.Find("yaristext").GetComponent<Text>().text = "Bike Race Extreme";
		
		GameObject turkflag = GameObject.Find("turkflagbutton");
		turkflag.transform.localPosition = new Vector2(-10 * Screen.width, 0);
		GameObject engflag = GameObject.Find("engflagbutton");
		engflag.transform.localPosition = new Vector2(-10 * Screen.width, 0);
	}

	private void Update()
	{
		if (target)
		{
			Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
			// delta is the gap between the target and the world point at viewport (0.5, 0.4) at
			// the target's depth, so moving by it puts the target in the horizontal centre and 40%
			// up the screen.
			Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.4f, point.z));
			Vector3 destination = transform.position + delta;
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, 0f);
		}
	}

	private void FixedUpdate()
	{
		point1 = GetComponent<Camera>().ScreenToWorldPoint(yolilk.transform.position);
		point2 = GetComponent<Camera>().ScreenToWorldPoint(moto.transform.position);
		point3 = GetComponent<Camera>().ScreenToWorldPoint(yolson.transform.position);
		point4 = GetComponent<Camera>().ScreenToWorldPoint(kamera.transform.position);
		// sayi counts fixed steps. The baseline bxy is first taken on the sixth step; until then
		// bxy is zero, so fark is just minus point1.x.
		sayi++;
		if (sayi > 5 && ilk)
		{
			bxy = point1;
			sayi = 0;
			ilk = false;
		}
		fark = bxy.x - point1.x;
		// yenileme allows one shift at a time. It is cleared here and set again only once sayici
		// passes 10, so the next shift can come no sooner than eleven fixed steps later.
		if (point4.x > point3.x && yenileme)
		{
			yenileme = false;
			sayici = 0;
			Vector2 motoxy = default(Vector2);
			motoxy.x = moto.transform.position.x;
			motoxy.x += fark;
			motoxy.y = moto.transform.position.y;
			moto.transform.position = motoxy;
			// Setting ilk again makes the baseline be retaken. sayi is not reset here, so this can
			// happen on the very next step.
			ilk = true;
		}
		sayici++;
		if (sayici > 10)
		{
			yenileme = true;
		}
	}

	private void OnGUI()
	{
	}
}
