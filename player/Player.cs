// The player: does the host's part for the game's scripts on the engine stand-in. It sets the
// screen, registers the scenes and the Car prefab, loads the title and runs one command a line
// from standard input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Player
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "save");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start(string dataDir)
	{
		Host.Reset();
		Screen.width = 1280;
		Screen.height = 720;
		Screen.dpi = 96;
		Application.persistentDataPath = Directory.CreateDirectory(dataDir).FullName;
		Host.scenes["ilksayfa"] = Title;
		Host.scenes["Ana_sayfa"] = Groups;
		Host.scenes["Secim"] = Levels;
		for (int n = 1; n <= 8; n++)
		{
			int level = n;
			for (int g = 1; g <= 6; g++)
				Host.scenes["level" + g + n] = () => Level(level);
		}
		Host.prefabs["Car"] = Car;
		Host.LoadLevel("ilksayfa");
	}

	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (w.FirstOrDefault())
			{
				case null:
					break;
				case "wait":
					Frames(int.Parse(w[1]));
					break;
				case "tap":
					Button button = GameObject.Find(Rest(w))?.GetComponent<Button>();
					if (button == null)
					{
						Console.WriteLine("no button " + Rest(w));
						break;
					}
					button.onClick.Invoke();
					Frames(1);
					break;
				case "touch":
					Vector2 at = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
					int held = w.Length > 3 ? int.Parse(w[3]) : 1;
					for (int i = 0; i < held; i++)
						Touch(at, i == 0 ? TouchPhase.Began : TouchPhase.Stationary);
					Touch(at, TouchPhase.Ended);
					break;
				case "swipe":
					Vector2 to = new Vector2(float.Parse(w[3]), float.Parse(w[4]));
					Touch(new Vector2(float.Parse(w[1]), float.Parse(w[2])), TouchPhase.Began);
					Touch(to, TouchPhase.Moved);
					Touch(to, TouchPhase.Ended);
					break;
				case "key":
					Host.keys.Add(Enum.Parse<KeyCode>(w[1]));
					Frames(1);
					Host.keys.Clear();
					break;
				case "axis":
					Host.axes[w[1]] = float.Parse(w[2]);
					break;
				case "show":
					Show();
					break;
				case "where":
					Where(Rest(w));
					break;
				default:
					Console.WriteLine("unknown command: " + line);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("cannot read: " + line);
		}
	}

	static string Rest(string[] w)
	{
		return string.Join(" ", w, 1, w.Length - 1);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n && !Host.quit; i++)
			Host.Frame();
	}

	static void Touch(Vector2 at, TouchPhase phase)
	{
		Input.touches = new[] { new UnityEngine.Touch { position = at, phase = phase } };
		Frames(1);
		Input.touches = new UnityEngine.Touch[0];
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject o in Host.Objects)
		{
			Vector3 p = o.transform.position;
			if (p.x < 0 || p.x > Screen.width || p.y < 0 || p.y > Screen.height)
				continue;
			Image image = o.GetComponent<Image>();
			if (image != null && image.enabled)
				Console.WriteLine("image " + PathOf(o) + " " + (image.sprite ? image.sprite.name : "-"));
			Text text = o.GetComponent<Text>();
			if (text != null)
				Console.WriteLine("text " + PathOf(o) + " \"" + text.text + "\"");
		}
		foreach (string label in Host.labels)
			Console.WriteLine("label \"" + label + "\"");
		foreach (GameObject o in Host.Objects)
		{
			AudioSource sound = o.GetComponent<AudioSource>();
			if (sound != null && sound.isPlaying)
				Console.WriteLine("sound " + o.name + " pitch " + sound.pitch.ToString("0.00"));
		}
	}

	static string PathOf(GameObject o)
	{
		Transform up = o.transform.parent;
		return up == null || up.name == "Canvas" ? o.name : PathOf(up.gameObject) + "/" + o.name;
	}

	static void Where(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
		{
			Console.WriteLine("no object " + name);
			return;
		}
		Console.WriteLine(name + " at " + o.transform.position + " angle " + o.transform.eulerAngles.z.ToString("0.00"));
		Rigidbody2D body = o.GetComponent<Rigidbody2D>();
		if (body != null)
			Console.WriteLine(body.isKinematic ? "kinematic" : "dynamic");
		Renderer renderer = o.GetComponent<Renderer>();
		if (renderer != null)
			Console.WriteLine("texture offset " + renderer.material.mainTextureOffset);
		Camera camera = o.GetComponent<Camera>();
		if (camera != null)
			Console.WriteLine("size " + camera.orthographicSize.ToString("0.00"));
	}
}
