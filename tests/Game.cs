using System;
using System.IO;
using UnityEngine;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as a run does: typed commands and frames.
/// </summary>
static class Game
{
	/// <summary>
	/// Starts the example with nothing saved but these (key, value) pairs, loads scene n and runs its first frame.
	/// </summary>
	public static void Load(int level, params (string, int)[] saved)
	{
		Player.Start(null);
		foreach (var (key, value) in saved)
			PlayerPrefs.SetInt(key, value);
		Application.LoadLevel(level);
		Engine.Run(0.04f);
	}

	public static void Do(string line, float seconds = 1)
	{
		Player.Execute(line);
		Engine.Run(seconds);
	}

	/// <summary>
	/// The truck's front enters the top corners of the bay and its back the bottom ones.
	/// </summary>
	public static void Park()
	{
		foreach (var corner in new[] { "Top_L Player_truck", "Top_R Player_truck", "Bottom_L Truck_back", "Bottom_R Truck_back" })
			Do("enter " + corner);
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return (T) Find(name).GetComponent(typeof(T));
	}

	public static string Output(Action action)
	{
		var writer = new StringWriter();
		var console = Console.Out;
		Console.SetOut(writer);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return writer.ToString();
	}
}
