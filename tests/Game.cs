using System;
using System.IO;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Opens a scene through the host and drives it with the host's commands.</summary>
static class Game
{
	public static StringWriter Out;

	/// <summary>The engine's state is static: each test starts from cleared prefs and a fresh
	/// splash, which the village is reached through as in the game.</summary>
	public static void Open(int scene)
	{
		PlayerPrefs.DeleteAll();
		StaticClass.score = 0;
		Engine.Quit = false;
		Out = new StringWriter();
		Console.SetOut(Out);
		Host.Open(0);
		if (scene == 1)
		{
			Do("wait 6");
		}
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Assert.StartsWith("[", Host.Do(command));
		}
	}

	public static void Frames(int count)
	{
		Do("wait " + count / 60.0);
	}

	/// <summary>What the stand-ins printed since the last call.</summary>
	public static string Printed()
	{
		string text = Out.ToString();
		Out.GetStringBuilder().Clear();
		return text;
	}

	public static GameObject Object(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

	public static bool Active(string name) => Object(name)?.activeInHierarchy == true;

	public static T Get<T>(string name) => Object(name).GetComponent<T>();

	public static GameManager.MainStates State => GameManager.Instance.mainstate;

	public static ScoreManager Scores => ScoreManager.Instance;

	public static GUIManager Gui => GUIManager.Instance;

	public static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.05f, "expected " + expected + " but was " + actual);
	}
}
