// Stand-in for the Unity engine's UI and events (UnityEngine.UI, UnityEngine.Events) and its
// scene namespace (UnityEngine.SceneManagement).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Font font;
		public Color color;
	}

	public class Button : Behaviour
	{
		/// <summary>
		/// onClick starts null in this stub, while Unity's Button creates its click event itself.
		/// </summary>
		public Events.UnityEvent onClick;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
