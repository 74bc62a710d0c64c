/*
 * Reads one command per line and drives the stub engine with it, printing a status line after
 * each. Open registers the two scene builders once, loads a scene and runs its first frame. Do
 * acts on the command and then usually runs one frame: it sets a key or a tap, sends messages to
 * objects found by name, or describes one object. Status reads the GUIManager, GameManager and
 * ScoreManager singletons and what OnGUI drew.
 */
using System;
using System.Globalization;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads the splash scene, then reads one command a line, drives the
/// frames, keys, taps and contacts that Unity would, and prints one screen line after each.
/// </summary>
public static class Host
{
	/// <summary>
	/// Sixty frames a second; wait turns seconds into frames with it, so wait 1 runs 60 frames.
	/// </summary>
	public const float FrameSeconds = 1f / 60f;

	public static void Main()
	{
		Console.WriteLine(Open(0));
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine(Do(line));
		}
	}

	/// <summary>Loads a scene on a 1000 x 600 screen and runs its first frame.</summary>
	public static string Open(int scene)
	{
		Screen.width = 1000;
		Screen.height = 600;
		// Registers the builders only on the first call. A scene's index is its place in this
		// list, 0 for splash and 1 for village, which Application.LoadLevel also uses.
		if (Engine.Scenes.Count == 0)
		{
			Engine.Scenes.Add(("splash", Scenes.Splash));
			Engine.Scenes.Add(("village", Scenes.Village));
		}
		Engine.Load(scene);
		Engine.Frame(FrameSeconds);
		return Status();
	}

	public static string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return Status();
		}
		try
		{
			bool contact = w[0] == "touch" || w[0] == "stay" || w[0] == "leave";
			// wait, key and click name no object. touch, stay, leave and show take the object as
			// the second word, and any other first word is the object itself. An unknown name or a
			// missing word throws, and the catch below reports it.
			GameObject a = w[0] == "wait" || w[0] == "key" || w[0] == "click" ? null : Find(contact || w[0] == "show" ? w[1] : w[0]);
			GameObject b = contact ? Find(w[2]) : null;
			switch (w[0])
			{
				case "wait":
					// Rounds to the nearest frame count, so wait 0.5 runs 30 frames and wait 0.01
					// runs one; it stops early if a script quits.
					for (int i = (int)Math.Round(Number(w[1]) / FrameSeconds); i > 0 && !Engine.Quit; i--)
					{
						Frame();
					}
					return Status();
				case "key":
					Engine.Key = Enum.Parse<KeyCode>(w[1]);
					break;
				case "click":
					Engine.Tap = (Number(w[1]), Number(w[2]));
					break;
				case "touch":
					a.SendMessage("OnCollisionEnter", new Collision { gameObject = b }, SendMessageOptions.DontRequireReceiver);
					// touch sends both contact messages, so scripts on a that listen for either a
					// rigidbody collision or a character-controller hit see b.
					a.SendMessage("OnControllerColliderHit", new ControllerColliderHit { gameObject = b }, SendMessageOptions.DontRequireReceiver);
					break;
				case "stay":
				case "leave":
					a.SendMessage(w[0] == "stay" ? "OnTriggerStay" : "OnTriggerExit", b.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
					break;
				case "show":
					return Show(a);
				default:
					// A third word goes as a float when it parses as one, else as text: '2.5'
					// gives 2.5f.
					object arg = w.Length < 3 ? null : float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : w[2];
					// False only when no script on a has a method of that name; then no frame
					// runs.
					if (!a.SendMessage(w[1], arg, SendMessageOptions.DontRequireReceiver))
					{
						return "no method " + w[1] + " on " + w[0];
					}
					break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
		{
			return "unknown command or object: " + line + " (" + e.Message + ")";
		}
		// One frame per command, and Engine.Frame clears Key and Tap at its end, so a key or click
		// counts in this frame only.
		Frame();
		return Status();
	}

	/// <summary>Runs a frame; after a scene load also the new scene's first, whose Start comes before any tap.</summary>
	static void Frame()
	{
		int loads = Engine.Loads;
		Engine.Frame(FrameSeconds);
		if (Engine.Loads != loads)
		{
			Engine.Frame(FrameSeconds);
		}
	}

	/// <summary>The scene, the state, GUIManager's active children, what OnGUI drew, and the scores.</summary>
	public static string Status()
	{
		string scene = "[" + Engine.Scenes[Engine.Scene].name + "]";
		// The splash scene has no GUIManager, so its status is only the scene name.
		GUIManager gui = Engine.Objects.Select(o => o.GetComponent<GUIManager>()).FirstOrDefault(g => g != null);
		if (gui == null)
		{
			return scene;
		}
		string on = string.Join(" ", Enumerable.Range(0, gui.transform.childCount).Select(gui.transform.GetChild).Where(t => t.gameObject.activeSelf).Select(t => t.name));
		ScoreManager scores = ScoreManager.Instance;
		return scene + " " + GameManager.Instance.mainstate + " | on: " + on + " | drawn: " + string.Join(" ", Engine.Drawn)
			+ " | health " + scores.currentHealth + " score " + StaticClass.score + " best " + scores.score + " total " + scores.totalscore;
	}

	static string Show(GameObject a)
	{
		string components = string.Join(" ", a.Components.Select(c =>
			c.GetType().Name
			+ (c is Behaviour { enabled: false } || c is Collider { enabled: false } ? "(off)" : "")
			+ (c is AudioSource { mute: true } ? "(muted)" : "")
			+ (c is Rigidbody r ? "(force " + r.force + ")" : "")
			+ (c is Camera cam ? "(cull " + string.Join(",", cam.layerCullDistances.Select((d, i) => d > 0f ? "layer " + i + " at " + d : null).Where(s => s != null)) + ")" : "")
			+ (c is Animator anim ? "(" + string.Join(",", anim.integers.Select(p => p.Key + "=" + p.Value)) + ")" : "")));
		return a.name + " at " + a.transform.position + " angles " + a.transform.localEulerAngles + (a.activeInHierarchy ? " active" : " inactive") + " | " + components;
	}

	static GameObject Find(string name)
	{
		// Active objects sort first, and OrderBy keeps creation order among equals, so a name
		// shared with an inactive object finds the active one.
		return Engine.Objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
