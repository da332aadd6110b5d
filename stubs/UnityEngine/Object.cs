// Stand-in for the Unity engine (UnityEngine): objects, game objects and components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return a ? (object)a == (object)b : !b;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object b ? this == b : o == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static Object Instantiate(Object original)
		{
			return Host.Instantiate((GameObject)original);
		}

		public static void Destroy(Object o)
		{
			Host.doomed.Add(o is Component c ? c.gameObject : (GameObject)o);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			(o is Component c ? c.gameObject : (GameObject)o).keep = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal Func<GameObject> prefab;
		internal bool keep;
		public string tag = "Untagged";
		public int layer;

		public Transform transform { get; private set; }

		internal GameObject(string name, Func<GameObject> prefab)
		{
			this.name = name;
			this.prefab = prefab;
		}

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				if (f.FieldType == typeof(UnityEvent))
					f.SetValue(c, new UnityEvent());
			}
			components.Add(c);
			if (Host.building == 0 && c is MonoBehaviour b)
				Host.Awake(b);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
			{
				if (found == null)
					found = child.gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T[] GetComponents<T>()
		{
			return gameObject.GetComponents<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoke, started;
	}

	[AttributeUsage(AttributeTargets.All)]
	public class HideInInspector : Attribute
	{
	}
}
