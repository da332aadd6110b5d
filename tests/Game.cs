using System;
using System.IO;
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
