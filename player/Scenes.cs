using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The missing build settings and scenes: for each build index, what the unwritten scene must hold
/// for the scripts to run (their objects, fields, tags and children reached by index), and nothing
/// more; everything else comes blank from the engine.
/// Build list: 0 main menu; 1 to 5 the eye-surgery levels; 6 level selection; 7 cashier gameplay;
/// 8 store; 9 car scene.
/// </summary>
public static partial class Scenes
{
	public static void Build(int level)
	{
		switch (level)
		{
			case 0: MainMenu(); break;
			case 1: case 2: case 3: case 4: case 5: EyeLevel(level); break;
			case 6: LevelSelection(); break;
			case 7: Gameplay(); break;
			case 8: Store(); break;
			case 9: Car(); break;
			default: Engine.Log("scene " + level + " has no setup"); break;
		}
	}

	/// <summary>A script of the game's by name, else an engine component (as the editor's Add Component offers).</summary>
	public static Type ScriptType(string name) =>
		new[] { typeof(MainMenuScript).Assembly, typeof(Component).Assembly }.SelectMany(a => a.GetTypes())
			.FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);

	static GameObject Obj(string name, GameObject parent = null) => Engine.MakeBlank(name, parent?.transform);

	static T Add<T>(GameObject go) where T : Component => Engine.Add<T>(go);

	static GameObject At(this GameObject go, float x, float y)
	{
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>The shared dialog, off screen until a script shows it.</summary>
	static DialogScript Dialog()
	{
		var dialog = Obj("GameDialog").At(-1600, 0);
		Engine.Watch(dialog);
		var ds = Add<DialogScript>(dialog);
		ds.bg = Obj("bg", dialog);
		ds.icon = Obj("icon", dialog);
		ds.title = Obj("title", dialog);
		ds.text = Obj("text", dialog);
		ds.button1 = Obj("button1", dialog);
		ds.button2 = Obj("button2", dialog);
		ds.button3 = Obj("button3", dialog);
		ds.button4 = Obj("button4", dialog);
		ds.closeBtn = Obj("closeBtn", dialog);
		ds.writtenText = Obj("writtenText", dialog);
		ds.texts = Obj("texts", dialog);
		return ds;
	}

	static void MainMenu()
	{
		var menu = Obj("MainMenu");
		Add<MainMenuScript>(menu);
		Add<LockInApps>(menu);
		Dialog();
		Obj("Maintitle");
		Obj("POP UP - 01");
		Obj("removeAdsBtn");
		Obj("restartGameBtn");
		Obj("storeBtn");
		var billing = Add<PurchaseController>(Obj("PurchaseController"));
		billing.PurchaseId = new[] { "removeads", "coins1000", "coins10000", "coins25000", "coins50000" };
	}
}
