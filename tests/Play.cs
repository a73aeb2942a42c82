using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the player does, with fresh static state and empty PlayerPrefs, and drives
/// it with the player's commands.
/// </summary>
static class Play {

	static Dictionary<FieldInfo, object> initial;

	/// <summary>Puts every static field of the game and the stand-ins back as it was first read.</summary>
	public static void Start() {
		bool first = initial == null;
		initial ??= new Dictionary<FieldInfo, object>();
		foreach (Assembly assembly in new[] { typeof(Global).Assembly, typeof(Engine).Assembly })
			foreach (Type type in assembly.GetTypes()) {
				if (type.IsGenericTypeDefinition)
					continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.IsInitOnly)
						f.FieldType.GetMethod("Clear", Type.EmptyTypes)?.Invoke(f.GetValue(null), null);
					else if (first && !f.IsLiteral)
						initial[f] = f.GetValue(null);
			}
		foreach (KeyValuePair<FieldInfo, object> field in initial)
			field.Key.SetValue(null, field.Value);
		Player.Start();
	}

	/// <summary>Starts the game and waits until the menu takes touches.</summary>
	public static string Menu() {
		Start();
		return Do("wait 25");
	}

	/// <summary>Starts a run from the menu's Play button.</summary>
	public static string Run() {
		Menu();
		return Do("tap 75 80", "wait 2");
	}

	/// <summary>Runs the commands and returns the last screen.</summary>
	public static string Do(params string[] commands) {
		string screen = null;
		foreach (string command in commands)
			screen = Player.Run(command);
		return screen;
	}
}
