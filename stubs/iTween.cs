// Stand-in for the iTween tweening library, written for this project from the calls the scripts
// make: each running tween is an iTween component on the tweened object, advanced by its Update.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutBack, easeInBack, easeOutBounce, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool rotateFrom, isLocal, paused, stopped, begun;
	float elapsed, delay, duration;
	EaseType easeType;
	LoopType loopType;
	Vector3 from, to;
	Vector3[] path;

	/// <summary>
	/// Pairs of key and value; keys in any case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		// An odd count silently drops the last key here, whereas iTween's Hash logs an error and
		// returns null.
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i].ToString ().ToLowerInvariant ()] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args, false);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args, false);
	}

	/// <summary>
	/// Starts at the given angles and goes back to the present ones.
	/// </summary>
	public static void RotateFrom (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args, true);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args, false);
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.End ();
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.paused = false;
	}

	// A new tween ends the running one of its kind (move, rotate, scale), unless their arguments
	// are the same, when the running one goes on.
	static void Launch (GameObject target, string kind, Hashtable args, bool rotateFrom)
	{
		foreach (iTween running in target.GetComponents<iTween> ())
		{
			if (running.stopped || running.kind != kind)
				continue;
			if (SameArgs (running.args, args))
				return;
			running.End ();
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.rotateFrom = rotateFrom;
		tween.args = args;
		tween.delay = Number (args, "delay", 0f);
		// A missing easetype gives linear here, whereas iTween defaults to easeOutExpo; iTween
		// also accepts ease names given as strings, which this stub treats as missing.
		tween.easeType = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		tween.loopType = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none;
		tween.isLocal = args["islocal"] is bool && (bool)args["islocal"];
	}

	static bool SameArgs (Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (object key in a.Keys)
		{
			if (!b.ContainsKey (key) || !Equals (a[key], b[key]))
				return false;
		}
		return true;
	}

	// Numbers of any numeric type.
	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? System.Convert.ToSingle (args[key]) : otherwise;
	}

	// The vector under the key, else the start; then any of x, y and z given alone.
	Vector3 Target (Vector3 start, string key)
	{
		Vector3 target = args[key] is Vector3 ? (Vector3)args[key] : start;
		return new Vector3 (Number (args, "x", target.x), Number (args, "y", target.y), Number (args, "z", target.z));
	}

	Vector3 Current ()
	{
		if (kind == "move")
			return isLocal ? transform.localPosition : transform.position;
		if (kind == "scale")
			return transform.localScale;
		return isLocal ? transform.localEulerAngles : transform.eulerAngles;
	}

	void Begin ()
	{
		from = Current ();
		path = args["path"] as Vector3[];
		if (path != null)
			from = path[0];
		else if (rotateFrom)
		{
			to = from;
			from = Target (to, "rotation");
		}
		else
			to = Target (from, kind == "move" ? "position" : kind == "scale" ? "scale" : "rotation");
		duration = args.ContainsKey ("speed") ? Length () / Number (args, "speed", 1f) : Number (args, "time", 1f);
	}

	float Length ()
	{
		if (path == null)
			return Vector3.Distance (from, to);
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
			length += Vector3.Distance (path[i - 1], path[i]);
		return length;
	}

	void Update ()
	{
		if (paused || stopped)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < delay)
			return;
		if (!begun)
		{
			begun = true;
			Begin ();
		}
		float t = duration > 0f ? (elapsed - delay) / duration : 1f;
		if (loopType == LoopType.none && t >= 1f)
		{
			Apply (1f);
			End ();
			// Only oncomplete and oncompletetarget are read; the oncompleteparams argument that
			// iTween passes with the message is ignored here.
			if (args.ContainsKey ("oncomplete"))
				((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage ((string)args["oncomplete"]);
			return;
		}
		int round = (int)System.Math.Floor (t);
		t -= round;
		if (loopType == LoopType.pingPong && round % 2 == 1)
			t = 1f - t;
		Apply (Ease (t));
	}

	void Apply (float eased)
	{
		Vector3 value = path != null ? OnPath (eased) : from + (to - from) * eased;
		if (kind == "move" && isLocal)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "scale")
			transform.localScale = value;
		else if (isLocal)
			transform.localEulerAngles = value;
		else
			transform.eulerAngles = value;
	}

	// Through the nodes from the first, at an even pace.
	Vector3 OnPath (float eased)
	{
		// Nodes are joined by straight lines here, while iTween's path follows a curved spline
		// through them and by default first moves from the present position to the first node.
		float left = System.Math.Clamp (eased, 0f, 1f) * Length ();
		for (int i = 1; i < path.Length; i++)
		{
			float step = Vector3.Distance (path[i - 1], path[i]);
			if (left <= step && step > 0f)
				return path[i - 1] + (path[i] - path[i - 1]) * (left / step);
			left -= step;
		}
		return path[path.Length - 1];
	}

	float Ease (float t)
	{
		switch (easeType)
		{
		case EaseType.easeOutSine:
			return (float)System.Math.Sin (t * System.Math.PI / 2);
		case EaseType.easeOutBack:
			t -= 1f;
			return t * t * (2.70158f * t + 1.70158f) + 1f;
		case EaseType.easeInBack:
			return t * t * (2.70158f * t - 1.70158f);
		case EaseType.easeOutBounce:
			return Bounce (t);
		case EaseType.easeOutElastic:
			return t <= 0f || t >= 1f ? t : (float)(System.Math.Pow (2, -10 * t) * System.Math.Sin ((t * 10 - 0.75) * 2 * System.Math.PI / 3) + 1);
		default:
			return t;
		}
	}

	static float Bounce (float t)
	{
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}

	void End ()
	{
		stopped = true;
		Destroy (this);
	}
}
