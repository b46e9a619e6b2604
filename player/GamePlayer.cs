/*
 * Drives the engine from text commands. The constructor resets the engine, installs Scenes.Build,
 * loads scene 0 and steps one frame. Run then parses each line and does one of three things: it
 * acts and steps one frame, runs its own frames (load, drag, wait), or steps none (look, prefs,
 * unknown input). Object names are matched greedily from the words, so they may hold spaces.
 * Pointer and mouse callbacks are called directly, each through Guard, so an exception is logged
 * instead of ending the run. Once Ended is set, every further line is ignored.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part: starts the game at the main menu, steps the frames and carries out the
/// player's commands (see README).
/// </summary>
public class GamePlayer
{
	public bool Ended { get; private set; }

	/// <summary>
	/// The single Step lets the menu's scripts run Start and their first Update before the first
	/// command arrives.
	/// </summary>
	public GamePlayer()
	{
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadNow(0);
		Engine.Step();
	}

	static void Say(string text) => Engine.Output?.Invoke(text);

	public void Run(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#") || Ended) return;
		var rest = words.Skip(1).ToArray();
		switch (words[0])
		{
			// Frames adds a frame when a scene loads on its last step, so the new scene always
			// gets a Step after it is built.
			case "load": Application.LoadLevel(int.Parse(rest[0])); Frames(2); return;
			case "click": Click(rest); break;
			case "drag": Drag(rest); return;
			case "add": AddScript(rest); break;
			case "key":
				if (rest.FirstOrDefault() != "escape") { Say("unknown key " + Join(rest)); return; }
				Engine.SetKeyDown(KeyCode.Escape);
				break;
			// Seconds become whole frames: wait 0.5 at 1/60 s a frame is 30 frames, and a time
			// under half a frame rounds to none.
			case "wait": Frames((int)Math.Round(float.Parse(rest[0], CultureInfo.InvariantCulture) / Engine.FrameTime)); return;
			case "look": Look(Join(rest)); return;
			case "prefs": foreach (var kv in Engine.Prefs()) Say("pref " + kv.Key + "=" + kv.Value); return;
			case "pause": Engine.SendApplicationMessage("OnApplicationPause", true); break;
			case "resume": Engine.SendApplicationMessage("OnApplicationPause", false); break;
			case "quit": Quit(); return;
			default: Say("unknown command " + words[0]); return;
		}
		Frames(1);
	}

	static string Join(string[] words) => string.Join(" ", words);

	/// <summary>Steps N frames; a quit asked for by the game ends the player.</summary>
	public void Frames(int n)
	{
		for (int i = 0; i < n && !Ended; i++)
		{
			int loads = Engine.Loads;
			Engine.Step();
			// A scene loaded during the last frame earns one more frame, so its Start and Update
			// run before control returns. For example, Frames(1) with a load at the end of that
			// Step gives two Steps.
			if (Engine.Loads != loads && i == n - 1) n++;
			if (Engine.QuitRequested) Quit();
		}
	}

	void Quit()
	{
		Engine.SendApplicationMessage("OnApplicationQuit");
		Engine.Log("quit");
		Ended = true;
	}

	/// <summary>Object names may hold spaces: the longest run of words that names an object.</summary>
	static GameObject Find(string[] words, out string[] rest)
	{
		// The longest prefix is tried first. For the words "Left Eye plate", the whole phrase is
		// tried, then "Left Eye"; if that names an object, "plate" is left in rest.
		for (int n = words.Length; n > 0; n--)
		{
			var go = Engine.Lookup(Join(words.Take(n).ToArray()));
			if (go != null) { rest = words.Skip(n).ToArray(); return go; }
		}
		rest = new string[0];
		Say("no object " + Join(words));
		return null;
	}

	void Click(string[] words)
	{
		var go = Find(words, out var rest);
		if (go == null) return;
		var button = Engine.Existing<Button>(go);
		if (!Engine.IsActive(go) || button != null && (!button.enabled || !button.interactable))
		{
			Say(go.name + " does nothing");
			return;
		}
		Engine.Select(go);
		if (rest.Length == 0)
		{
			if (button != null) Engine.Press(button);
			var ev = Engine.Pointer(go.transform.position);
			foreach (var h in Engine.Components<IPointerDownHandler>(go)) Guard(h, () => h.OnPointerDown(ev));
			foreach (var h in Engine.Components<IPointerUpHandler>(go)) Guard(h, () => h.OnPointerUp(ev));
			return;
		}
		var parts = rest[0].Split('.');
		var type = Scenes.ScriptType(parts[0]);
		if (type == null || parts.Length != 2) { Say("no script " + rest[0]); return; }
		var script = (object)Engine.Existing(go, type) ?? Engine.FindAll<Component>().FirstOrDefault(c => type.IsInstanceOfType(c));
		if (script == null) { Say("no " + parts[0] + " in the scene"); return; }
		// The method is matched by name and by the count of words after SCRIPT.METHOD, so
		// overloads are told apart only by how many parameters they take.
		var method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == rest.Length - 1);
		if (method == null) { Say("no method " + rest[0]); return; }
		var args = method.GetParameters().Select((p, i) => Arg(p.ParameterType, rest[i + 1])).ToArray();
		Engine.Invoke(script, method, args);
	}

	/// <summary>
	/// GameObject arguments go through Lookup and may come back null; numbers parse with the
	/// invariant culture; any other parameter type receives the raw word.
	/// </summary>
	static object Arg(Type type, string word)
	{
		if (type == typeof(GameObject)) return Engine.Lookup(word);
		if (type == typeof(int)) return int.Parse(word, CultureInfo.InvariantCulture);
		if (type == typeof(float)) return float.Parse(word, CultureInfo.InvariantCulture);
		if (type == typeof(bool)) return bool.Parse(word);
		return word;
	}

	static void Guard(object handler, Action call)
	{
		try { call(); }
		catch (Exception e) { Engine.Error(handler, "pointer", e); }
	}

	void Drag(string[] words)
	{
		var go = Find(words, out var rest);
		if (go == null || rest.Length == 0) return;
		float seconds = 0;
		// A trailing number, when more than one word follows the object, is the drag time in
		// seconds: "drag tool plate 1.5" holds the tool over plate for 90 frames.
		if (rest.Length > 1 && float.TryParse(rest[rest.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out var s))
		{
			seconds = s;
			rest = rest.Take(rest.Length - 1).ToArray();
		}
		var target = Find(rest, out _);
		if (target == null) return;
		if (!Engine.IsActive(go)) { Say(go.name + " does nothing"); return; }
		Engine.Select(go);
		var ev = Engine.Pointer(go.transform.position);
		var mover = Engine.ComponentsInParents<IDragHandler>(go).FirstOrDefault();
		bool mouse = Engine.Existing<Collider>(go) != null;
		Engine.SetMouse(go.transform.position);
		if (mouse) Engine.SendMessageQuiet(go, "OnMouseDown");
		foreach (var h in Engine.ComponentsInParents<IPointerDownHandler>(go)) Guard(h, () => h.OnPointerDown(ev));
		foreach (var h in Engine.ComponentsInParents<IBeginDragHandler>(go)) Guard(h, () => h.OnBeginDrag(ev));
		Frames(1);
		Engine.MovePointer(ev, target.transform.position);
		Engine.SetMouse(target.transform.position);
		foreach (var h in Engine.ComponentsInParents<IDragHandler>(go)) Guard(h, () => h.OnDrag(ev));
		// Contact with the target needs a drag handler on the object or an ancestor, found before
		// the first frame, and the object must still be active after that frame. An object with
		// neither that nor a Collider is reported as not moving.
		if (mover != null && Engine.IsActive(go)) Engine.BeginContact(go, target);
		else if (!mouse) Say(go.name + " does not move");
		// At least one frame passes even when no time is given, and each frame sends OnMouseDrag
		// first when the object has a Collider.
		for (int i = Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); i > 0 && !Ended; i--)
		{
			if (mouse) Engine.SendMessageQuiet(go, "OnMouseDrag");
			Frames(1);
		}
		if (mouse) Engine.SendMessageQuiet(go, "OnMouseUp");
		foreach (var h in Engine.ComponentsInParents<IPointerUpHandler>(go)) Guard(h, () => h.OnPointerUp(ev));
		foreach (var h in Engine.ComponentsInParents<IEndDragHandler>(go)) Guard(h, () => h.OnEndDrag(ev));
		// Drop handlers are looked for on the target itself, not its parents. Contacts end before
		// the final frame, so OnTriggerExit comes before it.
		foreach (var h in Engine.Components<IDropHandler>(target)) Guard(h, () => h.OnDrop(ev));
		Engine.EndContacts();
		Frames(1);
	}

	/// <summary>add OBJECT Script [FIELD=OBJECT]...: a script put on as in the editor, its fields set.</summary>
	void AddScript(string[] words)
	{
		// The search starts at index 1 so the first word always belongs to the object name; a
		// result below 1 means no later word names a script.
		int at = Array.FindIndex(words, 1, w => Scenes.ScriptType(w) != null);
		if (at < 1) { Say("no script in " + Join(words)); return; }
		var name = Join(words.Take(at).ToArray());
		var go = Engine.Lookup(name) ?? Engine.MakeBlank(name);
		var script = Engine.AddComponent(go, Scenes.ScriptType(words[at]));
		// Each FIELD=OBJECT pair sets the public field of that name, converted as in Arg; an
		// unknown field name is skipped.
		foreach (var pair in words.Skip(at + 1).Select(w => w.Split('=')))
			if (script.GetType().GetField(pair[0]) is FieldInfo field) field.SetValue(script, Arg(field.FieldType, pair[1]));
	}

	void Look(string name)
	{
		var go = Engine.Lookup(name);
		if (go == null) { Say("no object " + name); return; }
		var parts = new System.Collections.Generic.List<string>
		{
			"active=" + Engine.IsActive(go).ToString().ToLowerInvariant(),
			"position=" + go.transform.localPosition,
			"scale=" + go.transform.localScale,
			"rotation=" + Engine.Rotation(go.transform),
			"tag=" + go.tag,
		};
		foreach (var c in Engine.Components<Component>(go))
		{
			if (c is Image img) parts.Add("colour=" + img.color + " sprite=" + (img.sprite == null ? "none" : img.sprite.name));
			if (c is Text txt) parts.Add("text=\"" + txt.text.Replace("\n", "\\n") + "\" colour=" + txt.color);
			if (c is Button b) parts.Add("button=" + (b.enabled && b.interactable ? "on" : "off"));
			if (c is Behaviour be && !be.enabled) parts.Add(c.GetType().Name + "=disabled");
			if (c is Collider col && !col.enabled) parts.Add(c.GetType().Name + "=disabled");
			if (c is ParticleSystem ps) parts.Add("particles=" + (Engine.Playing(ps) ? "playing" : "stopped"));
		}
		parts.Add("components=" + string.Join(",", Engine.Components<Component>(go).Skip(1).Select(c => c.GetType().Name)));
		parts.Add("children=" + string.Join(",", Engine.Children(go).Select(c => c.name)));
		Say("look " + go.name + ": " + string.Join(" ", parts));
	}
}
