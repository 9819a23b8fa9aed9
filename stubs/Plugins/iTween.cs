/*
 * Replacement for the iTween tween plugin: the calls the scripts make, tweening for real on the
 * engine's frames and scaled time. Each tween is a component on the object it moves, updated
 * after the frame's Update, coroutines and invokes.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each call adds an iTween component to its target, whose LateUpdate waits out the delay, takes
/// the start values, then eases toward the targets.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear, spring, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic,
		easeInExpo, easeOutExpo, easeInBack, easeOutBounce, easeOutElastic
	}

	enum Kind { Move, Scale, Rotate, Fade, Value, Shake }

	Kind kind;
	Hashtable args;
	EaseType ease;
	float delay, duration, elapsed;
	bool running, islocal, reverse;
	Vector3 from, to;
	float[] alphas;
	object[] fadeTargets;

	/// <summary>The argument table, keys in lower case: Hash("x", 1, "time", 2).</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	/// <summary>
	/// ColorTo only tweens alpha here, unlike iTween, which tweens the whole colour.
	/// </summary>
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake); }

	/// <summary>Sets the alpha at once, then tweens it back to what it was.</summary>
	public static void FadeFrom(GameObject target, Hashtable args)
	{
		iTween t = Launch(target, args, Kind.Fade);
		t.alphas = t.ReadAlphas();
		t.reverse = true;
		t.WriteAlphas(i => Number(args, "alpha", "a"));
	}

	static iTween Launch(GameObject target, Hashtable args, Kind kind)
	{
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.delay = Number(args, "delay");
		// A missing time gives 0 here, ending the tween on its first frame; iTween defaults to one
		// second.
		t.duration = Number(args, "time");
		t.islocal = args["islocal"] is bool b && b;
		// A missing or unlisted easetype gives linear here, where iTween defaults to easeOutExpo.
		object e = args["easetype"];
		if (e is EaseType et) t.ease = et;
		else if (e == null || !Enum.TryParse(e.ToString(), true, out t.ease)) t.ease = EaseType.linear;
		return t;
	}

	static float Number(Hashtable args, params string[] keys)
	{
		foreach (string k in keys)
			if (args[k] != null) return Convert.ToSingle(args[k]);
		return 0;
	}

	void LateUpdate()
	{
		elapsed += Time.deltaTime;
		if (!running)
		{
			if (elapsed < delay - 1e-5f) return;
			running = true;
			elapsed -= delay;
			if (Conflict()) return;
			Begin();
		}
		float t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
		Apply(t);
		if (t < 1) return;
		Destroy(this);
		enabled = false;
		// The message always goes to the tweened object here: oncompletetarget and onstart are
		// ignored, unlike in iTween.
		if (args["oncomplete"] != null) gameObject.SendMessage(args["oncomplete"].ToString(), args["oncompleteparams"]);
	}

	/// <summary>
	/// As iTween does when a tween starts: a running tween of the same kind on the object stops,
	/// or this one does when it was asked exactly the same. Value tweens never conflict.
	/// </summary>
	bool Conflict()
	{
		foreach (iTween o in GetComponentsInChildren<iTween>())
		{
			if (o == this || o.gameObject != gameObject || !o.enabled || !o.running || o.kind != kind || o.reverse != reverse || kind == Kind.Value) continue;
			bool same = o.args.Count == args.Count && args.Keys.Cast<object>().All(k => o.args.ContainsKey(k) && Equals(o.args[k], args[k]));
			iTween stopped = same ? this : o;
			Destroy(stopped);
			stopped.enabled = false;
			if (same) return true;
		}
		return false;
	}

	void Begin()
	{
		switch (kind)
		{
			case Kind.Move: from = islocal ? transform.localPosition : transform.position; break;
			case Kind.Scale: from = transform.localScale; break;
			case Kind.Rotate: from = islocal ? transform.localEulerAngles : transform.eulerAngles; break;
			case Kind.Shake: from = transform.position; break;
			case Kind.Value: from = new Vector3(Number(args, "from"), 0, 0); to = new Vector3(Number(args, "to"), 0, 0); return;
			case Kind.Fade: if (!reverse) alphas = ReadAlphas(); return;
		}
		// Only x, y and z are read here; iTween's position, rotation and scale keys are ignored.
		to = from;
		for (int i = 0; i < 3; i++)
		{
			string key = "xyz"[i].ToString();
			if (args[key] == null) continue;
			to[i] = Number(args, key);
			if (kind == Kind.Rotate) to[i] = from[i] + Mathf.LerpAngle(0, to[i] - from[i], 1);
		}
	}

	void Apply(float t)
	{
		float k = Ease(ease, t);
		Vector3 v = from + (to - from) * k;
		switch (kind)
		{
			case Kind.Move: if (islocal) transform.localPosition = v; else transform.position = v; break;
			case Kind.Scale: transform.localScale = v; break;
			case Kind.Rotate: if (islocal) transform.localEulerAngles = v; else transform.eulerAngles = v; break;
			case Kind.Shake:
				// The shake keeps its full range to the end, where iTween's dies down; only x, y
				// and z are read, not amount.
				transform.position = t >= 1 ? from : from + new Vector3(Shake("x"), Shake("y"), Shake("z"));
				break;
			case Kind.Value:
				GameObject target = args["onupdatetarget"] as GameObject ?? gameObject;
				if (args["onupdate"] != null) target.SendMessage(args["onupdate"].ToString(), t >= 1 ? to.x : v.x);
				break;
			case Kind.Fade:
				float a = Number(args, "alpha", "a");
				WriteAlphas(i => reverse ? a + (alphas[i] - a) * k : alphas[i] + (a - alphas[i]) * k);
				break;
		}
	}

	float Shake(string key) { float a = Number(args, key); return UnityEngine.Random.Range(-a, a); }

	/// <summary>The alpha-carrying parts of the object and its children: GUI elements and materials.</summary>
	object[] Targets()
	{
		if (fadeTargets == null)
			fadeTargets = gameObject.GetComponentsInChildren<Component>()
				.Where(c => c is GUITexture || c is GUIText || c is Renderer).Cast<object>().ToArray();
		return fadeTargets;
	}

	float[] ReadAlphas()
	{
		return Targets().Select(c => c is GUITexture g ? g.color.a : c is GUIText x ? x.color.a : ((Renderer)c).material.color.a).ToArray();
	}

	void WriteAlphas(Func<int, float> alpha)
	{
		object[] targets = Targets();
		for (int i = 0; i < targets.Length; i++)
		{
			float a = alpha(i);
			if (targets[i] is GUITexture g) g.color.a = a;
			else if (targets[i] is GUIText x) x.color.a = a;
			else foreach (Material m in ((Renderer)targets[i]).materials) m.color.a = a;
		}
	}

	static float Ease(EaseType e, float t)
	{
		const float c1 = 1.70158f;
		switch (e)
		{
			case EaseType.easeInQuad: return t * t;
			case EaseType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - (float)Math.Pow(-2 * t + 2, 2) / 2;
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: return 1 - (float)Math.Pow(1 - t, 3);
			case EaseType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * t - 10);
			case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
			case EaseType.easeInBack: return (c1 + 1) * t * t * t - c1 * t * t;
			case EaseType.easeOutElastic:
				return t <= 0 ? 0 : t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * (2 * Math.PI) / 3) + 1);
			case EaseType.spring:
				return t >= 1 ? 1 : (float)((Math.Sin(t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
			case EaseType.easeOutBounce:
				if (t < 1 / 2.75f) return 7.5625f * t * t;
				if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
				if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
				t -= 2.625f / 2.75f; return 7.5625f * t * t + 0.984375f;
			default: return t;
		}
	}
}
