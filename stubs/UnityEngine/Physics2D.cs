// Stand-in for the Unity engine (UnityEngine): plain 2D physics with no gravity and no collisions.
// Bodies follow their velocity and torque, wheel motors drive their body along x, box colliders
// answer circle queries and send trigger messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;

		internal bool Touches(Vector2 p, float radius)
		{
			Vector2 c = transform.position;
			float dx = p.x - Mathf.Clamp(p.x, c.x - size.x / 2, c.x + size.x / 2);
			float dy = p.y - Mathf.Clamp(p.y, c.y - size.y / 2, c.y + size.y / 2);
			return dx * dx + dy * dy <= radius * radius;
		}

		internal bool Overlaps(Collider2D o)
		{
			Vector2 a = transform.position, b = o.transform.position;
			return Mathf.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Mathf.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
		}
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
		public Vector2 velocity;
		public float angularVelocity;
		public Vector2 centerOfMass;
		float torque;

		public void AddTorque(float t)
		{
			torque += t;
		}

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				foreach (WheelJoint2D j in GetComponents<WheelJoint2D>().Where(j => j.useMotor))
					velocity.x = -j.jointSpeed * Mathf.Deg2Rad * WheelJoint2D.radius;
				angularVelocity += torque * Mathf.Rad2Deg * dt;
				transform.position = transform.position + velocity * dt;
				transform.Rotate(new Vector3(0, 0, angularVelocity * dt));
			}
			torque = 0;
		}
	}

	public class WheelJoint2D : Behaviour
	{
		internal const float radius = 0.35f;
		internal bool useMotor;
		JointMotor2D jointMotor;

		public JointMotor2D motor
		{
			get { return jointMotor; }
			set { jointMotor = value; useMotor = true; }
		}

		/// <summary>
		/// Unity's jointSpeed reports the joint's actual angular speed, while this stub returns the
		/// speed set on the motor.
		/// </summary>
		public float jointSpeed { get { return jointMotor.motorSpeed; } }
	}

	public static class Physics2D
	{
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
		{
			return OverlapCircleAll(point, radius, layerMask).FirstOrDefault();
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask)
		{
			return Host.All<Collider2D>().Where(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Touches(point, radius)).ToArray();
		}

		internal static void Step()
		{
			foreach (Rigidbody2D b in Host.All<Rigidbody2D>())
				b.Step(Time.deltaTime);
			List<Collider2D> colliders = Host.All<Collider2D>().ToList();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.Overlaps(b))
					{
						now.Add((a, b));
						if (!touching.Contains((a, b)))
						{
							Enter(a, b);
							Enter(b, a);
						}
					}
				}
			}
			touching = now;
		}

		/// <summary>
		/// Only enter messages are sent, and no Rigidbody2D is required on either collider. Unity
		/// also sends OnTriggerStay2D and OnTriggerExit2D and needs a Rigidbody2D on one side.
		/// </summary>
		static void Enter(Collider2D c, Collider2D other)
		{
			foreach (MonoBehaviour b in c.GetComponents<MonoBehaviour>())
			{
				if (b && c)
					Host.Call(b, "OnTriggerEnter2D", other);
			}
		}
	}
}
