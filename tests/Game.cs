using System;
using System.IO;
using System.Linq;
using UnityEngine;

// One run of the player on a fresh temporary data folder (or a given one), with its printed output.
class Game
{
	public string Dir;

	public Game(string dir = null)
	{
		Dir = dir ?? Directory.CreateTempSubdirectory().FullName;
		Player.Start(Dir);
	}

	// Level n of group 1 from the title, once the camera has zoomed in and the run can start.
	public static Game AtLevel(int n = 1, string dir = null, params string[] onTitle)
	{
		Game game = new Game(dir);
		game.Run(onTitle);
		game.Run("tap baslabuton", "tap bolum1", "tap Button" + n, "wait 60");
		return game;
	}

	// A data folder whose kayit.txt starts with these star counts, the rest of the 48 levels 0.
	public static string WithKayit(params int[] stars)
	{
		string dir = Directory.CreateTempSubdirectory().FullName;
		File.WriteAllLines(dir + "/kayit.txt", Enumerable.Range(0, 48).Select(i => i < stars.Length ? stars[i].ToString() : "0"));
		return dir;
	}

	public string Run(params string[] lines)
	{
		StringWriter printed = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(printed);
		try
		{
			foreach (string line in lines)
				Player.Run(line);
		}
		finally
		{
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	public string Saved(string file)
	{
		return File.ReadAllText(Path.Combine(Dir, file)).Trim();
	}

	public static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}
}
