using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the player in this process as a fresh start of the program would: its own saved-data
/// folder, the game's static state as a new process has it, the output captured.
/// </summary>
public sealed class PlayerSession
{
	public readonly string DataDir;
	public readonly List<string> Output = new List<string>();
	GamePlayer player;

	public PlayerSession(int seed = 1, string dataDir = null)
	{
		DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA", DataDir);
		Environment.SetEnvironmentVariable("GAME_SEED", seed.ToString(CultureInfo.InvariantCulture));
		foreach (var type in typeof(MainMenuScript).Assembly.GetTypes())
			foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !type.ContainsGenericParameters)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		Engine.Output = Output.Add;
		player = new GamePlayer();
	}

	/// <summary>The program started again on the same saved data.</summary>
	public PlayerSession Restart(int seed = 1) => new PlayerSession(seed, DataDir);

	public bool Ended => player.Ended;

	/// <summary>Runs the commands; returns what they printed.</summary>
	public List<string> Run(params string[] commands)
	{
		int from = Output.Count;
		foreach (var c in commands) player.Run(c);
		return Output.Skip(from).ToList();
	}

	public Dictionary<string, int> Prefs() =>
		Run("prefs").Where(l => l.StartsWith("pref ")).Select(l => l.Substring(5).Split('='))
			.ToDictionary(p => p[0], p => int.Parse(p[1], CultureInfo.InvariantCulture));

	/// <summary>One field of the look line, such as "position" or "text".</summary>
	public string Look(string name, string field)
	{
		var line = Run("look " + name).Single();
		int at = line.IndexOf(" " + field + "=", StringComparison.Ordinal);
		if (at < 0) return null;
		var rest = line.Substring(at + field.Length + 2);
		if (rest.StartsWith("\"")) return rest.Substring(1, rest.IndexOf('"', 1) - 1);
		if (rest.StartsWith("(")) return rest.Substring(0, rest.IndexOf(')') + 1);
		return rest.Split(' ')[0];
	}

	/// <summary>A player who has started the game before and left these saved values.</summary>
	public static PlayerSession Saved(params (string key, int value)[] saved)
	{
		var file = Path.Combine(new PlayerSession().DataDir, "prefs.txt");
		var prefs = File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]);
		foreach (var (key, value) in saved.Append(("isNotFirstTime", 1))) prefs[key] = value.ToString(CultureInfo.InvariantCulture);
		File.WriteAllLines(file, prefs.Select(kv => kv.Key + "=" + kv.Value));
		return new PlayerSession(1, Path.GetDirectoryName(file));
	}

	public bool Has(string name, string component) => Look(name, "components").Split(',').Contains(component);

	public bool Logged(string text) => Output.Any(l => l.Contains(text));
	public int Count(string text) => Output.Count(l => l.Contains(text));
	public int Scene => Engine.LoadedLevel;
}
