// Stand-in for the Unity engine (UnityEngine): transforms in the plane, turned about z only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		float localAngle;
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		float angle { get { return (parentTransform == null ? 0 : parentTransform.angle) + localAngle; } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + Turn(localPosition, parentTransform.angle); }
			set { localPosition = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.angle); }
		}

		public Quaternion rotation
		{
			get { return new Quaternion(0, 0, Mathf.Sin(angle * Mathf.Deg2Rad / 2), Mathf.Cos(angle * Mathf.Deg2Rad / 2)); }
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(0, 0, Wrap(angle)); }
			set { localAngle += value.z - angle; }
		}

		public Vector3 localEulerAngles
		{
			get { return new Vector3(0, 0, Wrap(localAngle)); }
		}

		public void Rotate(Vector3 eulers)
		{
			localAngle += eulers.z;
		}

		/// <summary>
		/// Matches only a direct child's exact name, while Unity's Find also accepts
		/// slash-separated paths to deeper children.
		/// </summary>
		public Transform Find(string name)
		{
			return children.FirstOrDefault(c => c.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToList().GetEnumerator();
		}

		static Vector3 Turn(Vector3 v, float degrees)
		{
			float c = Mathf.Cos(degrees * Mathf.Deg2Rad), s = Mathf.Sin(degrees * Mathf.Deg2Rad);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}

		static float Wrap(float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
