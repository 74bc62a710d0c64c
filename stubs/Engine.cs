// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: the scene's
// objects, the life cycle of their scripts, coroutines, Invoke, scene loading, input and prefs,
// done plainly for the members that the game's scripts call. Engine.Frame runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>What Unity's player loop does: the host registers the scenes and runs the frames.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();
		public static readonly List<string> Drawn = new List<string>();
		public static int Scene = -1;
		public static int FrameCount;
		public static int Loads;
		public static bool Quit;
		public static KeyCode? Key;
		public static (float x, float y)? Tap;
		internal static int pending = -1;
		internal static double clock;
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(double due, Action action)> timers = new List<(double, Action)>();

		/// <summary>Destroys every object of the scene that is loaded and builds scene index.</summary>
		public static void Load(int index)
		{
			foreach (GameObject o in Objects)
			{
				o.destroyed = true;
			}
			Objects.Clear();
			coroutines.Clear();
			timers.Clear();
			pending = -1;
			Loads++;
			Scene = index;
			Scenes[index].build();
		}

		public static void Frame(float seconds)
		{
			FrameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			Time.time = (float)clock;
			List<MonoBehaviour> live = Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in live.Where(b => b.Running && !b.started))
			{
				b.started = true;
				b.Call("Start", null);
			}
			Each(live, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.owner.gameObject.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(c);
				}
				else if (FrameCount >= c.wakeFrame && clock + 1e-6 >= c.wakeTime && !c.Step())
				{
					coroutines.Remove(c);
				}
			}
			foreach ((double due, Action action) t in timers.ToArray())
			{
				if (clock + 1e-6 >= t.due && timers.Remove(t))
				{
					t.action();
				}
			}
			Each(live, "LateUpdate");
			Drawn.Clear();
			// OnGUI runs once per frame here, whereas Unity calls it once per GUI event, layout
			// and repaint included, so it runs more often there.
			Each(live, "OnGUI");
			Key = null;
			Tap = null;
			if (pending >= 0)
			{
				Load(pending);
			}
		}

		static void Each(List<MonoBehaviour> live, string method)
		{
			foreach (MonoBehaviour b in live.Where(b => b.Running))
			{
				b.Call(method, null);
			}
		}

		internal static void After(float seconds, Action action)
		{
			timers.Add((clock + seconds, action));
		}
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>A copy of a GameObject with its tag, place, children and components.</summary>
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
			copy.transform.position = source.transform.position;
			copy.transform.localEulerAngles = source.transform.localEulerAngles;
			foreach (Transform child in source.transform.children.ToArray())
			{
				GameObject childCopy = (GameObject)Instantiate(child.gameObject);
				childCopy.name = child.name;
				childCopy.transform.parent = copy.transform;
			}
			foreach (Component c in source.components)
			{
				// MemberwiseClone copies fields shallowly, so a clone's references to the source's
				// own children or components still point at the source; Unity remaps them to the
				// copy.
				Component clone = (Component)c.MemberwiseClone();
				if (clone is MonoBehaviour b)
				{
					b.started = false;
				}
				copy.Attach(clone);
			}
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.After(t, () =>
			{
				if (obj is GameObject o)
				{
					o.Remove();
				}
				else if (obj is Component c)
				{
					c.gameObject.components.Remove(c);
				}
			});
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool activeSelf = true;
		internal bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Unity's old shortcut to the object's first Rigidbody.</summary>
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public Component[] Components => components.ToArray();

		/// <summary>
		/// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable and, on first
		/// activation, Awake.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			return Attach((Component)Activator.CreateInstance(type));
		}

		/// <summary>
		/// Awake runs even on an inactive object here, whereas Unity delays it until the object
		/// becomes active.
		/// </summary>
		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			(c as MonoBehaviour)?.Call("Awake", null);
			return c;
		}

		internal void Remove()
		{
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Remove();
			}
			transform.parent = null;
			destroyed = true;
			Engine.Objects.Remove(this);
		}

		/// <summary>Calls methodName on every script of this object; value goes to a one-argument method.</summary>
		public bool SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			{
				received |= b.Call(methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
			}
			// Returns whether any script had the method, whereas Unity's SendMessage returns
			// nothing and reports a missing receiver as an error.
			return received;
		}

		public void BroadcastMessage(string methodName, SendMessageOptions options)
		{
			// The options argument is ignored here, so a missing receiver is never reported,
			// unlike Unity with RequireReceiver.
			SendMessage(methodName, null, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.BroadcastMessage(methodName, SendMessageOptions.DontRequireReceiver);
			}
		}

		public static GameObject Find(string name)
		{
			// Matches the name only, whereas Unity also accepts a slash-separated path through the
			// hierarchy.
			return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public Transform transform => gameObject.transform;

		public string tag
		{
			get => gameObject.tag;
			set => gameObject.tag = value;
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal bool started;

		internal bool Running => enabled && !gameObject.destroyed && gameObject.activeInHierarchy;

		/// <summary>Finds a method by name as Unity does, private ones and those of base classes too.</summary>
		internal bool Call(string method, object value)
		{
			if (!methods.TryGetValue((GetType(), method), out MethodInfo m))
			{
				for (Type t = GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == method && x.GetParameters().Length <= 1);
				}
				methods[(GetType(), method)] = m;
			}
			if (m == null)
			{
				return false;
			}
			ParameterInfo[] p = m.GetParameters();
			object arg = p.Length == 0 ? null : value is IConvertible && p[0].ParameterType.IsPrimitive ? Convert.ChangeType(value, p[0].ParameterType) : value;
			object result;
			try
			{
				result = m.Invoke(this, p.Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				// As in Unity, a script's exception is logged and the frame goes on.
				Debug.Log("error in " + GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
				return true;
			}
			if (result is IEnumerator routine)
			{
				Coroutine c = new Coroutine { owner = this, routine = routine };
				if (c.Step())
				{
					Engine.coroutines.Add(c);
				}
			}
			return true;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			Call(methodName, null);
			return Engine.coroutines.LastOrDefault(c => c.owner == this);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, () =>
			{
				if (!gameObject.destroyed)
				{
					Call(methodName, null);
				}
			});
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeTime;
		internal int wakeFrame;

		/// <summary>Runs to the next yield; a wait resumes in a later frame once its seconds have passed.</summary>
		internal bool Step()
		{
			if (!routine.MoveNext())
			{
				return false;
			}
			wakeTime = Engine.clock + (routine.Current is WaitForSeconds w ? w.seconds : 0f);
			wakeFrame = Engine.FrameCount + 1;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static int loadedLevel => Engine.Scene;

		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pending = index;
		}

		public static void LoadLevel(string name)
		{
			// An unknown name gives index -1, and Frame then loads nothing; Unity logs an error
			// instead.
			LoadLevel(Engine.Scenes.FindIndex(s => s.name == name));
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open url: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("application quit");
			Engine.Quit = true;
		}
	}

	/// <summary>Values live in memory; Save writes them to playerprefs.txt, which the next start reads.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		static readonly Dictionary<string, int> values = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		/// <summary>
		/// Prefs reach the file only through Save here, whereas Unity also writes them when the
		/// application quits.
		/// </summary>
		public static void Save()
		{
			File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width;
		public static int height;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>True during the one frame after the host presses the key.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.Key == key;
		}
	}

	public static class GUI
	{
		/// <summary>Draws the style's background and is true in the frame whose tap lies inside position.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (style.normal.background != null)
			{
				Engine.Drawn.Add(style.normal.background.name);
			}
			return Engine.Tap is { } tap && position.Contains(tap.x, tap.y);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.Drawn.Add(image.name);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
