// Stand-in for the Unity engine (UnityEngine): application, screen, time, input, resources, GUI,
// camera, rendering and sound, as far as src/ and the player call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape, UpArrow, DownArrow, LeftArrow, RightArrow }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }
	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Application
	{
		public static string persistentDataPath { get; set; }
		public static string loadedLevelName { get; internal set; }
		public static bool isLoadingLevel { get; internal set; }

		public static void LoadLevel(string name)
		{
			Host.nextLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		public static void Quit()
		{
			Host.quit = true;
		}
	}

	public static class Screen
	{
		public static int width { get; set; }
		public static int height { get; set; }
		public static float dpi { get; set; }
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Time
	{
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class SystemInfo
	{
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keys.Contains(key);
		}

		public static float GetAxis(string name)
		{
			return Host.axes.TryGetValue(name, out float v) ? v : 0;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Sprite : Object
	{
	}

	public class Font : Object
	{
	}

	public static class Resources
	{
		public static T Load<T>(string name) where T : Object
		{
			return Load(name, typeof(T)) as T;
		}

		public static Object Load(string name)
		{
			return Load(name, typeof(Object));
		}

		public static Object Load(string name, Type type)
		{
			string path = Path.Combine(AppContext.BaseDirectory, "Resources", name);
			if (type.IsAssignableFrom(typeof(TextAsset)) && File.Exists(path + ".txt"))
				return new TextAsset { name = name, text = File.ReadAllText(path + ".txt") };
			if (type.IsAssignableFrom(typeof(Sprite)) && File.Exists(path + ".png"))
				return new Sprite { name = name };
			if (type.IsAssignableFrom(typeof(GameObject)) && Host.prefabs.TryGetValue(name, out Func<GameObject> builder))
				return new GameObject(name, builder);
			return null;
		}
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static Color color { get; set; }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.labels.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return new Vector3(d.x / halfWidth / 2 + 0.5f, d.y / orthographicSize / 2 + 0.5f, d.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			return transform.position + new Vector3((v.x - 0.5f) * 2 * halfWidth, (v.y - 0.5f) * 2 * orthographicSize, v.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
		}
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
