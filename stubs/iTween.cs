// Stand-in for the iTween animation library: only the calls this project makes. Each tween is a
// component on the object it moves, driven by the engine stand-in's frames: after "delay" it goes
// in a straight line over "time" seconds (1 when missing); ease types are accepted and not used.
// Tweens run on the frames' own length, so buttons still answer while the game is paused.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutExpo
	}

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from, to;

	/// <summary>Keys and values in turn; keys are read without regard to case.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	/// <summary>Jumps to the given values and goes back to where the object stood.</summary>
	public static void MoveFrom(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "movefrom", args);
		tween.to = target.transform.position;
		target.transform.position = tween.Target(tween.to);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotate", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	/// <summary>Takes the alpha of the object's GUITexture colour to "alpha".</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, "fade", args);
	}

	/// <summary>Pushes the scale out by the given amounts and brings it back.</summary>
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Launch(target, "punch", args);
	}

	static iTween Launch(GameObject target, string kind, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		return tween;
	}

	float Number(string key, float missing)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : missing;
	}

	/// <summary>The current value with each given axis replaced.</summary>
	Vector3 Target(Vector3 current)
	{
		if (kind == "fade") return new Vector3(Number("alpha", current.x), 0, 0);
		return new Vector3(Number("x", current.x), Number("y", current.y), Number("z", current.z));
	}

	Vector3 Value
	{
		get
		{
			if (kind == "rotate") return transform.eulerAngles;
			if (kind == "scale" || kind == "punch") return transform.localScale;
			if (kind == "fade") return new Vector3(guiTexture ? guiTexture.color.a : 0, 0, 0);
			return transform.position;
		}
		set
		{
			if (kind == "rotate") transform.eulerAngles = value;
			else if (kind == "scale" || kind == "punch") transform.localScale = value;
			else if (kind == "fade") { if (guiTexture) guiTexture.color.a = value.x; }
			else transform.position = value;
		}
	}

	void Update()
	{
		elapsed += Time.unscaledDeltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		if (!running)
		{
			running = true;
			from = Value;
			if (kind != "movefrom") to = Target(from);
		}
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		if (kind == "punch") Value = from + Target(Vector3.zero) * (1 - Math.Abs(2 * t - 1));
		else Value = from + (to - from) * t;
		if (t < 1) return;
		Destroy(this);
		GameObject receiver = args["oncompletetarget"] as GameObject ?? gameObject;
		if (args.ContainsKey("oncomplete")) receiver.SendMessage((string)args["oncomplete"]);
	}
}
