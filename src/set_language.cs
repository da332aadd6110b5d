/*
 * Language buttons. Each one saves its choice to lang.txt, then asks the main camera's ilkkamera
 * to update the title and screen texts. Turkish is stored as tr and English as an empty line,
 * which reads back as an empty string and is treated as English.
 */
using System.IO;
using UnityEngine;

public class set_language : MonoBehaviour
{
	public void Save_Tr()
	{
		save_lang(Application.persistentDataPath, "tr");
		// Set_Game_Title_tr, called next, moves both flags again to ten screen widths left.
		GameObject.Find("turkflagbutton").transform.position = new Vector2(21f, transform.position.y);
		GameObject.Find("engflagbutton").transform.position = new Vector2(21f, transform.position.y);
		Camera.main.GetComponent<ilkkamera>().Set_Game_Title_tr();
		// Set_Screen_texts reads lang.txt again, so the file has to be saved before this call.
		Camera.main.GetComponent<ilkkamera>().Set_Screen_texts();
	}

	public void Save_Eng()
	{
		save_lang(Application.persistentDataPath, "");
		GameObject.Find("turkflagbutton").transform.position = new Vector2(21f, transform.position.y);
		GameObject.Find("engflagbutton").transform.position = new Vector2(21f, transform.position.y);
		Camera.main.GetComponent<ilkkamera>().Set_Game_Title_eng();
		Camera.main.GetComponent<ilkkamera>().Set_Screen_texts();
	}

	private void save_lang(string dirPath, string lang_text)
	{
		if (dirPath != null && dirPath.Length > 0)
		{
			StreamWriter streamWriter = File.CreateText(dirPath + "/lang.txt");
			streamWriter.WriteLine(lang_text);
			streamWriter.Close();
		}
	}

	private string read_language_text(string dirPath)
	{
		string text = "";
		if (dirPath != null && dirPath.Length > 0)
		{
			if (File.Exists(dirPath + "/lang.txt"))
			{
				StreamReader streamReader = File.OpenText(dirPath + "/lang.txt");
				text = streamReader.ReadLine();
				streamReader.Close();
				return text;
			}
			return "";
		}
		return "";
	}
}
