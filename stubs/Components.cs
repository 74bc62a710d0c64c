// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: the values and
// components that the game's scripts use. There is no physics and no rendering; art is blank.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		/// <summary>
		/// Only an exact zero length gives the zero vector here; Unity also zeroes vectors shorter
		/// than 1e-5.
		/// </summary>
		public void Normalize()
		{
			float m = magnitude;
			this = m > 0f ? this / m : new Vector3();
		}

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta || m == 0f ? target : current + d / m * maxDistanceDelta;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(float px, float py) => px >= x && px < x + width && py >= y && py < y + height;
	}

	/// <summary>Position and euler angles in degrees (Unity's order: z, then x, then y); a child's
	/// position is its own, not moved with its parent's.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public Vector3 forward
		{
			get => Rotate(Vector3.forward);
			set
			{
				float m = value.magnitude;
				if (m > 0f)
				{
					float degrees = 180f / (float)Math.PI;
					localEulerAngles = new Vector3(Wrap(-(float)Math.Asin(value.y / m) * degrees), Wrap((float)Math.Atan2(value.x, value.z) * degrees), 0f);
				}
			}
		}

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position += Rotate(translation);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition)
		{
			forward = worldPosition - position;
		}

		Vector3 Rotate(Vector3 v)
		{
			double r = Math.PI / 180.0;
			double sx = Math.Sin(localEulerAngles.x * r), cx = Math.Cos(localEulerAngles.x * r);
			double sy = Math.Sin(localEulerAngles.y * r), cy = Math.Cos(localEulerAngles.y * r);
			double sz = Math.Sin(localEulerAngles.z * r), cz = Math.Cos(localEulerAngles.z * r);
			double x = v.x * cz - v.y * sz, y = v.x * sz + v.y * cz, z = v.z;
			double y2 = y * cx - z * sx, z2 = y * sx + z * cx;
			return new Vector3((float)(x * cy + z2 * sy), (float)y2, (float)(-x * sy + z2 * cy));
		}

		static float Wrap(float degrees) => (degrees % 360f + 360f) % 360f;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class Animator : Behaviour
	{
		public readonly SortedDictionary<string, int> integers = new SortedDictionary<string, int>();

		/// <summary>
		/// Any name is stored here, whereas Unity's Animator warns and keeps nothing for a
		/// parameter its controller does not define.
		/// </summary>
		public void SetInteger(string name, int value)
		{
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			return integers.TryGetValue(name, out int value) ? value : 0;
		}
	}

	public class Animation : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public float[] layerCullDistances = new float[32];
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		/// <summary>
		/// Prints the object's name instead of playing audio, even when muted, unlike Unity, which
		/// plays the clip and silences it when muted.
		/// </summary>
		public void Play()
		{
			Console.WriteLine("sound: " + name + (mute ? " (muted)" : ""));
		}
	}

	/// <summary>No physics: the forces given are kept, nothing moves by them.</summary>
	public class Rigidbody : Component
	{
		public Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	/// <summary>Moves its transform; the ground is the plane y = 0, which it does not pass below.</summary>
	public class CharacterController : Collider
	{
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0f;
			p.y = Math.Max(p.y, 0f);
			transform.position = p;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}
