// Stand-in for the iTween animation plug-in, written from the game's calls: FadeTo (a GUITexture's
// alpha), ScaleTo and MoveTo (x and y of the local scale and of the position), with "time",
// "delay" and "easetype". It animates for real, frame by frame in game time, as a component on the
// target; any other key is ignored, and an unknown ease is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutQuint, easeInQuad, easeOutBounce }

	string kind;
	Hashtable args;
	float elapsed;
	bool running;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }

	static void Launch(GameObject target, string kind, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Read("delay", 0);
		if (elapsed < delay)
			return;
		if (!running) {
			// Like the plug-in, the start value is taken when the delay ends.
			running = true;
			from = Current();
			to = kind == "fade" ? new Vector3(Read("alpha", from.x), 0, 0) : new Vector3(Read("x", from.x), Read("y", from.y), from.z);
		}
		float time = Read("time", 1);
		float t = time > 0 ? Math.Min((elapsed - delay) / time, 1) : 1;
		Apply(from + (to - from) * Ease(args["easetype"], t));
		if (t >= 1)
			Destroy(this);
	}

	float Read(string key, float fallback) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Current() {
		if (kind == "fade")
			return new Vector3(guiTexture ? guiTexture.color.a : 0, 0, 0);
		return kind == "scale" ? transform.localScale : transform.position;
	}

	void Apply(Vector3 value) {
		if (kind == "fade" && guiTexture) {
			Color c = guiTexture.color;
			guiTexture.color = new Color(c.r, c.g, c.b, value.x);
		}
		else if (kind == "scale")
			transform.localScale = value;
		else if (kind == "move")
			transform.position = value;
	}

	static float Ease(object type, float t) {
		EaseType ease;
		if (type is EaseType)
			ease = (EaseType)type;
		else if (!Enum.TryParse(type as string, out ease))
			return t;
		switch (ease) {
		case EaseType.easeOutQuint:
			return 1 - (float)Math.Pow(1 - t, 5);
		case EaseType.easeInQuad:
			return t * t;
		default:
			return Bounce(t);
		}
	}

	static float Bounce(float t) {
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
