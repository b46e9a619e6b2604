/*
 * Builds level selection and the five eye-surgery levels, which share one builder, EyeLevel,
 * driven by the level number. The manager and trigger scripts are picked from two parallel arrays,
 * and managers are wired through the reflective Set, so a field one episode's manager lacks is
 * skipped quietly. The later parts of EyeLevel are gated by level: level 1 stops after the shared
 * layout, 2 adds the ball test, 3 the pimples and spark tool, and 4 and 5 the germs.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Z;

/// <summary>
/// Level selection (scene 6) and the five eye-surgery levels (scenes 1 to 5).
/// </summary>
public static partial class Scenes
{
	static void LevelSelection()
	{
		Add<SelectionScene>(Obj("SelectionScene"));
		for (int i = 1; i <= 5; i++) Obj("Level" + i).At(-400 + 200 * i, 0);
	}

	/// <summary>
	/// Both arrays are indexed by level minus 1, so level 2 uses levelManagerEyeSurgry with
	/// CollisionScript.
	/// </summary>
	static readonly Type[] Managers = { typeof(levelManagerEyeSurgryEp1), typeof(levelManagerEyeSurgry), typeof(levelManagerEyeSurgryEp3), typeof(levelManagerEyeSurgryEp4), typeof(levelManagerEyeSurgryEp5) };
	static readonly Type[] Triggers = { typeof(CollisionScriptEp1), typeof(CollisionScript), typeof(CollisionScriptEp3), typeof(CollisionScriptEp4), typeof(CollisionScriptEp5) };

	/// <summary>Sets an inspector field by name where the script has it.</summary>
	static void Set(object script, string field, object value) =>
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.SetValue(script, value);

	static GameObject Tagged(this GameObject go, string tag)
	{
		go.tag = tag;
		return go;
	}

	static void EyeLevel(int level)
	{
		var canvas = Obj("Canvas");
		Add<Canvas>(canvas);
		var manager = (MonoBehaviour)Engine.AddComponent(Obj(Managers[level - 1].Name, canvas), Managers[level - 1]);
		var trigger = Triggers[level - 1];

		var sounds = Add<mySounds>(Obj("Sounds", canvas));
		// Each public field of mySounds is filled with its own child, named after the field plus "
		// sound".
		foreach (var f in typeof(mySounds).GetFields()) f.SetValue(sounds, Obj(f.Name + " sound", sounds.gameObject));

		Add<mydialogs>(Obj("mydialogs", canvas));
		Engine.Watch(Obj("pause", canvas).At(0, 1500));
		Engine.Watch(Obj("LevelComplate", canvas).At(0, 1500));

		foreach (var zone in new[] { "leftDetection", "rightDetection", "hearBeatDetector", "plate" })
			Engine.AddComponent(Obj(zone, canvas), trigger);
		// The loop above made plate with the trigger on it; the lookup fetches that object to
		// place it and hand it to the manager.
		Set(manager, "plate", Engine.Lookup("plate").At(-592, -258));
		for (int i = 1; i <= 5; i++)
			Engine.AddComponent(Obj("eyelash" + i, canvas).Tagged("eyelash"), trigger);

		var tools = Obj("tools", canvas);
		Set(manager, "tools", tools);
		Add<DragableItem>(Obj("skathoScope", tools));
		Obj("sessor1", tools).Tagged("sessior");
		Obj("sessor2", tools).Tagged("sessior");
		Set(manager, "tweezer", Obj("tweezer", Obj("tweezerParent", tools)));
		var droper = Obj("droper", tools);
		Obj("drop1", droper);
		Obj("drop2", droper);
		Set(manager, "droper", droper);
		Set(manager, "watergun", Obj("waterGun", tools));
		Set(manager, "tissu", Obj("tissuepaper", tools));
		Set(manager, "cottonBud", Obj("cottonBud", tools));
		// Level 1 gets no eyeDetector, and level 3 puts the pimpleRemover object into that same
		// field.
		if (level > 1) Set(manager, "eyeDetector", Obj(level == 3 ? "pimpleRemover" : "eyeDetector", tools));
		Set(manager, "toolParticals", Obj("toolParticals", canvas));

		Set(manager, "heartBeatReader", Obj("heartBeatReader", canvas).At(-575, 0));
		var left = Obj("leftEyeForOpration", canvas);
		var right = Obj("rightEyeForOpration", canvas);
		Add<Blinkeye>(left);
		Add<Blinkeye>(right);
		// Both eyes start inactive, so the engine does not wake their Blinkeye scripts when the
		// build ends; Awake runs when something first activates them.
		left.SetActive(false);
		right.SetActive(false);
		Set(manager, "leftEyeForOpration", left);
		Set(manager, "rightEyeForOpration", right);
		Obj("sessorLeft", canvas);
		Obj("sessorRight", canvas);

		var hands = Obj("hands", canvas);
		var tray = Obj("handTray", canvas);
		for (int i = 1; i <= 5; i++)
		{
			Obj("hand" + i, hands).At(184, -1026);
			Obj("handTray" + i, tray).At(-474, 0);
		}
		Set(manager, "Cross", Obj("Cross", canvas));
		Set(manager, "Tick", Obj("Tick", canvas));
		// Cross and Tick start at zero width and height, until a script scales them.
		Engine.Lookup("Cross").transform.localScale = new Vector3(0, 0, 1);
		Engine.Lookup("Tick").transform.localScale = new Vector3(0, 0, 1);
		Set(manager, "eyeTestScoreText", Add<Text>(Obj("eyeTestScoreText", canvas)));

		// The ball area and everything below it exist only from level 2 on.
		if (level == 1) return;
		var ball = Obj("ballDetection", canvas).At(0, 1150);
		Engine.Watch(ball);
		if (level == 2)
		{
			var test = Add<bollEyeTest>(ball);
			test.green = Obj("green", ball);
			test.eyeBall = Obj("eyeBall", ball);
			Add<randmovement>(test.eyeBall);
			test.scoreText = Add<Text>(Obj("ballScore", ball));
		}
		if (level == 3)
		{
			var text = Add<Text>(Obj("pimpleScore", ball));
			for (int i = 1; i <= 3; i++)
				Add<CollisionScriptSpark>(Obj("pimple" + i, ball).Tagged("pimple")).text = text;
			var tool = Obj("sparkTool", ball);
			Add<Animator>(tool).enabled = false;
			Add<DragableItem>(Obj("pimpleSpark", tool));
		}
		// Levels 4 and 5 both take this branch, and the manager's germText field receives the germ
		// score Text.
		if (level >= 4)
		{
			Set(manager, "germText", Add<Text>(Obj("germScore", ball)));
			for (int i = 1; i <= 4; i++) Add<randmovementGerms>(Obj("germ" + i, ball));
		}
	}
}
