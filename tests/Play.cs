using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the example, as a fresh process would start it: the game's
/// statics at their defaults, its own prefs file, and the console captured.</summary>
public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	bool begun;

	protected Play()
	{
		foreach (Type t in typeof(stages).Assembly.GetTypes().Where(t => t.Namespace == null && !t.ContainsGenericParameters))
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Game.store = "google";
		PlayerPrefs.path = Path.GetTempFileName();
		Console.SetOut(output);
	}

	/// <summary>Types the commands (starting the game first, or again after Restart) and returns what
	/// they printed.</summary>
	protected string Run(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		if (!begun)
			Game.Begin();
		begun = true;
		foreach (string command in commands)
			Game.Do(command);
		return output.ToString();
	}

	protected void Restart()
	{
		begun = false;
	}

	protected static T Get<T>(string name)
	{
		return Engine.Objects.First(o => o.name == name).GetComponent<T>();
	}

	protected static dfControl Control(string name)
	{
		return Get<dfControl>(name);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(PlayerPrefs.path);
	}
}
