// Stand-in for iTween, the tween library: each tween is a component on its target, run frame by frame on game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, spring, punch }

	string kind;
	Hashtable args;
	bool local, started, back;
	float t;
	float[] from, to;
	List<Component> parts = new List<Component>();

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, "fade"); }
	/// <summary>
	/// ColorTo runs the same alpha tween as FadeTo in this stub, so only the alpha of the given
	/// color or "a" is used and red, green and blue stay as they are; the real iTween tweens the
	/// full color.
	/// </summary>
	public static void ColorTo(GameObject target, Hashtable args) { Launch(target, args, "fade"); }
	public static void FadeFrom(GameObject target, Hashtable args) { Launch(target, args, "fadefrom").Begin(); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punch"); }

	static iTween Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tw = target.AddComponent<iTween>();
		tw.kind = kind;
		tw.args = new Hashtable(args, StringComparer.OrdinalIgnoreCase);
		tw.local = true.Equals(tw.args["islocal"]);
		return tw;
	}

	float Num(string key, float def)
	{
		object o = args[key];
		return o == null ? def : Convert.ToSingle(o);
	}

	Vector3 Vec
	{
		get { return kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "rotate" ? (local ? transform.localEulerAngles : transform.eulerAngles) : transform.localScale; }
		set
		{
			if (kind == "move") { if (local) transform.localPosition = value; else transform.position = value; }
			else if (kind == "rotate") { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; }
			else transform.localScale = value;
		}
	}

	/// Takes the start and end values; axes not given are NaN and keep their value.
	void Begin()
	{
		started = true;
		if (kind == "value")
		{
			from = new[] { Num("from", 0) };
			to = new[] { Num("to", 0) };
			return;
		}
		if (kind.StartsWith("fade"))
		{
			foreach (Component c in GetComponentsInChildren<Component>())
				if (c is GUITexture || c is GUIText || c is Renderer) parts.Add(c);
			float a = Num("alpha", Num("a", args["color"] is Color k ? k.a : 1));
			float[] now = parts.ConvertAll(c => Col(c).a).ToArray(), given = Array.ConvertAll(now, x => a);
			from = kind == "fade" ? now : given;
			to = kind == "fade" ? given : now;
			Set(from);
			return;
		}
		Vector3 v = Vec, p = args["position"] is Vector3 q ? q : new Vector3(float.NaN, float.NaN, float.NaN);
		from = new[] { v.x, v.y, v.z };
		to = kind == "punch" ? new[] { v.x + Num("x", 0), v.y + Num("y", 0), v.z + Num("z", 0) } : new[] { Num("x", p.x), Num("y", p.y), Num("z", p.z) };
		if (kind == "rotate") for (int i = 0; i < 3; i++) to[i] = from[i] + ((to[i] - from[i]) % 360 + 540) % 360 - 180;
	}

	void Set(float[] v)
	{
		if (kind == "value") return;
		if (kind.StartsWith("fade"))
		{
			for (int i = 0; i < parts.Count; i++)
			{
				Color c = Col(parts[i]);
				c.a = v[i];
				SetCol(parts[i], c);
			}
			return;
		}
		Vector3 o = Vec;
		Vec = new Vector3(float.IsNaN(v[0]) ? o.x : v[0], float.IsNaN(v[1]) ? o.y : v[1], float.IsNaN(v[2]) ? o.z : v[2]);
	}

	static Color Col(Component c)
	{
		return c is GUITexture g ? g.color : c is GUIText t ? t.color : c is SpriteRenderer s ? s.color : ((Renderer)c).material.color;
	}

	static void SetCol(Component c, Color k)
	{
		if (c is GUITexture g) g.color = k;
		else if (c is GUIText t) t.color = k;
		else if (c is SpriteRenderer s) s.color = k;
		else ((Renderer)c).material.color = k;
	}

	void Update()
	{
		// Time always comes from Time.deltaTime here and an "ignoretimescale" argument has no
		// effect; the real iTween can run tweens on unscaled time when that argument is set.
		t += Time.deltaTime;
		float delay = Num("delay", 0), time = Num("time", 1);
		if (t < delay) return;
		if (!started) Begin();
		float p = time > 0 ? Mathf.Clamp01((t - delay) / time) : 1;
		EaseType type;
		if (!Enum.TryParse("" + args["easetype"], true, out type)) type = EaseType.easeOutExpo;
		float e = Ease(kind == "punch" ? EaseType.punch : type, back ? 1 - p : p);
		float[] cur = new float[from.Length];
		for (int i = 0; i < cur.Length; i++) cur[i] = from[i] * (1 - e) + to[i] * e;
		Set(cur);
		Call("onupdate", kind == "value" ? (object)cur[0] : null);
		if (p < 1) return;
		string loop = ("" + args["looptype"]).ToLower();
		if (loop == "loop" || loop == "pingpong")
		{
			t = 0;
			back ^= loop == "pingpong";
		}
		else Destroy(this);
		// Callbacks always get null here, or the current float for a value tween's onupdate;
		// "oncompleteparams" and "onupdateparams" are ignored, while the real iTween passes them
		// to the callback.
		Call("oncomplete", null);
	}

	/// Sends the callback named by key to its target, if a behaviour there has it; a value goes as a float.
	void Call(string key, object v)
	{
		string name = args[key] as string;
		if (name == null) return;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		if (target.GetComponents<MonoBehaviour>().Any(b => Engine.Find(b.GetType(), name) != null)) target.SendMessage(name, v);
	}

	static float In(int family, float p)
	{
		switch (family)
		{
			case 0: return p * p;
			case 1: return p * p * p;
			case 2: return 1 - (float)Math.Cos(p * Math.PI / 2);
			case 3: return p == 0 ? 0 : (float)Math.Pow(2, 10 * p - 10);
			case 4: return p * p * (2.70158f * p - 1.70158f);
			default: return p == 0 || p == 1 ? p : -(float)(Math.Pow(2, 10 * p - 10) * Math.Sin((10 * p - 10.75) * 2 * Math.PI / 3));
		}
	}

	/// Eased fraction of the way at p; the In/Out/InOut of each family come in threes after linear.
	static float Ease(EaseType type, float p)
	{
		if (type == EaseType.linear) return p;
		if (type == EaseType.spring) return (float)((Math.Sin(p * Math.PI * (0.2 + 2.5 * p * p * p)) * Math.Pow(1 - p, 2.2) + p) * (1 + 1.2 * (1 - p)));
		if (type == EaseType.punch) return p == 0 || p == 1 ? 0 : (float)(Math.Pow(2, -10 * p) * Math.Sin(p * 2 * Math.PI / 0.3));
		int i = (int)type - 1;
		if (i % 3 == 1) return 1 - In(i / 3, 1 - p);
		if (i % 3 == 2) return p < .5f ? In(i / 3, 2 * p) / 2 : 1 - In(i / 3, 2 - 2 * p) / 2;
		return In(i / 3, p);
	}
}
