// Stand-in for the iTween tween library: a small working tween engine for the calls the scripts
// make (MoveTo with x/y/z, position or path; ScaleTo; RotateTo/By/From; PunchScale;
// ShakePosition; Stop, Pause, Resume), with time or speed, delay, easing, loops, islocal and an
// oncomplete message sent by name to its target. A tween is a component on the tweened object,
// stepped in scaled game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// Only six easing names are defined here, while iTween offers many more, such as easeInQuad
	/// and easeOutExpo.
	/// </summary>
	public enum EaseType { linear, easeInBack, easeOutBack, easeInOutBack, easeOutElastic, easeInElastic }
	public enum LoopType { none, loop, pingPong }

	enum Kind { Move, Scale, Rotate, RotateBy, RotateFrom, Punch, Shake }

	Kind kind;
	Hashtable args;
	bool isLocal, begun, paused, stopped, reverse;
	float delay, duration, percentage;
	EaseType? ease;
	LoopType loop;
	Vector3 from, to;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		// An odd argument count silently drops the last key here, unlike iTween, which logs an
		// error and returns null.
		for (int i = 0; i + 1 < args.Length; i += 2) table[(string)args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate);
	public static void RotateBy(GameObject target, Hashtable args) => Launch(target, args, Kind.RotateBy);
	public static void RotateFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.RotateFrom);
	public static void PunchScale(GameObject target, Hashtable args) => Launch(target, args, Kind.Punch);
	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, args, Kind.Shake);

	public static void Stop(GameObject target)
	{
		foreach (var t in Tweens(target)) { t.stopped = true; Destroy(t); }
	}

	public static void Pause(GameObject target) { foreach (var t in Tweens(target)) t.paused = true; }
	public static void Resume(GameObject target) { foreach (var t in Tweens(target)) t.paused = false; }

	static IEnumerable<iTween> Tweens(GameObject target) =>
		target == null ? new iTween[0] : target.components.OfType<iTween>().Where(t => !t.stopped && !t.destroyed).ToArray();

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		if (target == null) return;
		var t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		t.delay = Num(args, "delay", 0);
		if (args["easetype"] is EaseType e) t.ease = e;
		if (args["looptype"] is LoopType l) t.loop = l;
		if (t.delay <= 0) t.Begin();
	}

	static int Family(Kind k) => k == Kind.Move || k == Kind.Shake ? 0 : k == Kind.Scale || k == Kind.Punch ? 1 : 2;

	static float Num(Hashtable args, string key, float fallback) =>
		args.ContainsKey(key) && args[key] != null ? Convert.ToSingle(args[key]) : fallback;

	Vector3 Current
	{
		get
		{
			switch (kind)
			{
				case Kind.Move: case Kind.Shake: return isLocal ? transform.localPosition : transform.position;
				case Kind.Scale: case Kind.Punch: return transform.localScale;
				default: return transform.localEulerAngles;
			}
		}
		set
		{
			switch (kind)
			{
				case Kind.Move: case Kind.Shake: if (isLocal) transform.localPosition = value; else transform.position = value; break;
				case Kind.Scale: case Kind.Punch: transform.localScale = value; break;
				default: transform.localEulerAngles = value; break;
			}
		}
	}

	Vector3 Override(Vector3 v, float scale = 1, bool add = false)
	{
		float Pick(string key, float cur) => args.ContainsKey(key) ? (add ? cur : 0) + Num(args, key, 0) * scale : cur;
		return new Vector3(Pick("x", v.x), Pick("y", v.y), Pick("z", v.z));
	}

	/// <summary>A tween that starts stops the running ones of its kind on the same object.</summary>
	void Begin()
	{
		foreach (var old in Tweens(gameObject))
			if (old != this && old.begun && Family(old.kind) == Family(kind)) { old.stopped = true; Destroy(old); }
		begun = true;
		from = Current;
		switch (kind)
		{
			case Kind.Move:
				if (args["path"] is Vector3[] p && p.Length > 0) { path = p; to = p[p.Length - 1]; }
				else to = args["position"] is Vector3 pos ? pos : Override(from);
				break;
			case Kind.RotateBy: to = Override(from, 360, true); break;
			case Kind.RotateFrom: to = from; from = Override(from); Current = from; break;
			case Kind.Punch: case Kind.Shake: to = Override(Vector3.zero); break;
			default: to = Override(from); break;
		}
		duration = Num(args, "time", 1);
		if (args.ContainsKey("speed"))
		{
			var speed = Num(args, "speed", 1);
			duration = speed > 0 ? (to - from).magnitude / speed : 0;
		}
	}

	void Update()
	{
		if (stopped || paused) return;
		if (!begun)
		{
			delay -= Time.deltaTime;
			if (delay > 0) return;
			Begin();
		}
		percentage = duration <= 0 ? 1 : Math.Min(1, percentage + Time.deltaTime / duration);
		Engine.tweening = true;
		try { Apply(reverse ? 1 - percentage : percentage); }
		finally { Engine.tweening = false; }
		if (percentage < 1) return;
		Complete();
	}

	void Apply(float p)
	{
		switch (kind)
		{
			case Kind.Punch:
				Current = from + new Vector3(Punch(to.x, p), Punch(to.y, p), Punch(to.z, p));
				break;
			case Kind.Shake:
				float left = 1 - p;
				// Shakes only x and y here and holds z at its start, unlike iTween, which also
				// shakes z by its amount.
				Current = p >= 1 ? from : from + new Vector3(UnityEngine.Random.Range(-to.x, to.x) * left, UnityEngine.Random.Range(-to.y, to.y) * left, 0);
				break;
			default:
				float e = Ease(ease, p);
				Current = path != null ? OnPath(e) : Vector3.Lerp(from, to, e);
				break;
		}
	}

	/// <summary>
	/// Joins the start and the nodes with straight segments, each taking an equal share of the
	/// progress, unlike iTween, which follows a Catmull-Rom spline through them.
	/// </summary>
	Vector3 OnPath(float e)
	{
		var points = new[] { from }.Concat(path).ToArray();
		float f = Mathf.Clamp01(e) * (points.Length - 1);
		int i = Math.Min((int)f, points.Length - 2);
		return Vector3.Lerp(points[i], points[i + 1], f - i);
	}

	void Complete()
	{
		var name = args["oncomplete"] as string;
		var target = args["oncompletetarget"] as GameObject ?? gameObject;
		if (loop == LoopType.none)
		{
			stopped = true;
			Destroy(this);
			if (kind == Kind.Move && Engine.watched.Contains(gameObject)) Engine.Log(gameObject.name + " moves to " + transform.localPosition);
		}
		else
		{
			percentage = 0;
			if (loop == LoopType.pingPong) reverse = !reverse;
		}
		if (!string.IsNullOrEmpty(name)) Engine.SendMessageQuiet(target, name);
	}

	static float Punch(float amplitude, float value)
	{
		if (value <= 0 || value >= 1) return 0;
		const float period = 0.3f;
		return amplitude * MathF.Pow(2, -10 * value) * MathF.Sin(value * 2 * MathF.PI / period);
	}

	/// <summary>iTween's default easing, where a call names none, is easeOutExpo.</summary>
	static float Ease(EaseType? type, float t)
	{
		const float s = 1.70158f, p = 0.3f;
		switch (type)
		{
			case EaseType.linear: return t;
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
			case EaseType.easeInOutBack:
				float s2 = s * 1.525f;
				t *= 2;
				if (t < 1) return 0.5f * (t * t * ((s2 + 1) * t - s2));
				t -= 2;
				return 0.5f * (t * t * ((s2 + 1) * t + s2) + 2);
			case EaseType.easeOutElastic:
				if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
				return MathF.Pow(2, -10 * t) * MathF.Sin((t - p / 4) * 2 * MathF.PI / p) + 1;
			case EaseType.easeInElastic:
				if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
				t -= 1;
				return -(MathF.Pow(2, 10 * t) * MathF.Sin((t - p / 4) * 2 * MathF.PI / p));
			default: return t >= 1 ? 1 : 1 - MathF.Pow(2, -10 * t);
		}
	}
}

// Stand-in for iTween's visual path editor companion: named node lists placed in a scene.
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	public static Vector3[] GetPath(string requestedName)
	{
		var found = Engine.FindAll<iTweenPath>().FirstOrDefault(p => string.Equals(p.pathName, requestedName, StringComparison.OrdinalIgnoreCase));
		return found?.nodes;
	}
}
