using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// In-process tests share the game's statics. Fresh.Run puts them, and the engine stand-in, back as a
/// new process has them, so that a test does not depend on the ones before it.
/// </summary>
public static class Fresh
{
	static readonly List<KeyValuePair<FieldInfo, object>> initial = new List<KeyValuePair<FieldInfo, object>>();

	/// <summary>The game's static fields as they are before any test runs.</summary>
	[ModuleInitializer]
	internal static void Snapshot()
	{
		foreach (Type t in typeof(MenuController).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) initial.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
		}
	}

	/// <summary>A new run with its own data folder, scenes built by the host.</summary>
	public static void Run(string data)
	{
		Player.Reset();
		foreach (KeyValuePair<FieldInfo, object> f in initial) f.Key.SetValue(null, f.Value);
		Player.PersistentDataPath = data;
		Player.SceneBuilder = Scenes.Build;
	}
}
