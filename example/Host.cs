/*
 * Drives the game without a device. Start rebuilds a cold start: it puts the writable static
 * fields of the game's and UnityEngine's assemblies back to the values seen on the first call,
 * hands scene building to Scenes.Build, and steps frames until the menu scene is loaded. Run
 * parses one command line into input, messages or printed state. Most commands then step
 * Engine.Frame by Dt so the game reacts before the next line. Named, Point and OnScreen turn an
 * object name into a screen point, while Show and N print values rounded to three decimals in the
 * invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Unity's part: starts the game, runs frames of 1/30 s and delivers the typed commands.
/// </summary>
public static class Host
{
	/// <summary>
	/// Each Engine.Frame call here advances by this step, so one second of game time is 30 frames;
	/// Wait(0.1f) rounds 0.1 / Dt = 3 to 3 frames.
	/// </summary>
	const float Dt = 1 / 30f;
	/// <summary>
	/// Null until the first Start, which fills it; every later Start writes these first values
	/// back. A field that holds an object gets that same object back, and its contents are not
	/// reset.
	/// </summary>
	static Dictionary<FieldInfo, object> statics;

	/// <summary>
	/// A device's cold start: statics as a fresh process has them, a new engine, the prefs from
	/// prefsFile (null keeps them in memory), then frames until the menu has started.
	/// </summary>
	public static void Start(string prefsFile)
	{
		// The query is lazy and is enumerated only when the snapshot is taken. Constants and
		// readonly fields are left out because they cannot be set. Types with open generic
		// parameters are skipped because their statics cannot be read or set without type
		// arguments.
		IEnumerable<FieldInfo> fields = new[] { typeof(Menu).Assembly, typeof(GameObject).Assembly }
			.SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly);
		// The restore runs before Engine.Reset and the scene load, so the new run starts from the
		// first run's statics rather than from the last run's.
		if (statics == null) statics = fields.ToDictionary(f => f, f => f.GetValue(null));
		else foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
		// Without this, Named could still find objects left over from the previous run.
		Scenes.Made.Clear();
		Engine.Reset();
		PlayerPrefs.FilePath = prefsFile;
		// 1280 × 800 is the reference page size that GUIItils.FindAndFit divides by, so on this
		// screen a fitted texture keeps its own pixel size.
		Screen.SetResolution(1280, 800, false);
		// This must be set before LoadScene, so that "Start" and every later scene come from
		// Scenes.Build.
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadScene("Start");
		// The loop is capped at 600 frames, which is 20 s of game time; if the menu never loads,
		// Start returns without an error. One more frame follows in either case.
		for (int i = 0; i < 600 && Application.loadedLevelName != "Menu"; i++) Engine.Frame(Dt);
		Engine.Frame(Dt);
	}

	/// <summary>The object of that name, active or not (an active one first).</summary>
	public static GameObject Named(string name)
	{
		// GameObject.Find only sees active objects. The fallback walks Made in build order,
		// skipping destroyed entries, so when two inactive objects share a name, the first one
		// built wins. Objects created by scripts rather than by Scenes can only be found while
		// they are active.
		GameObject g = GameObject.Find(name) ?? Scenes.Made.FirstOrDefault(o => o != null && o.name == name);
		if (g == null) throw new ArgumentException("no object " + name);
		return g;
	}

	/// <summary>
	/// Arguments are split on spaces and tabs. rest joins everything after the command with single
	/// spaces, so names such as "Main Camera" work for tap and show. A missing argument throws
	/// IndexOutOfRangeException, and a bad number throws FormatException.
	/// </summary>
	public static void Run(string line)
	{
		string[] a = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join(" ", a.Skip(1));
		switch (a[0])
		{
			case "tap":
				// Tapping an object that is off screen sends no input, so a hidden page's button
				// cannot be pressed by accident.
				Vector3 p = Point(Named(rest));
				if (!OnScreen(p))
				{
					Console.WriteLine(rest + " is off screen at " + V(p) + ": not tapped");
					break;
				}
				// Point's z only carries the in-front-of-camera test, so it is cleared before the
				// point becomes the pointer position.
				p.z = 0;
				// These are the same flags that press and then release set, each held for one
				// frame, followed by 3 more frames of Wait(0.1f): a tap costs 5 frames in all.
				Input.Set(p, true, true, false);
				Engine.Frame(Dt);
				Input.Set(p, false, false, true);
				Engine.Frame(Dt);
				Wait(0.1f);
				break;
			case "press":
			case "drag":
			case "release":
				// press sends (true, true, false), drag sends (false, true, false) and release
				// sends (false, false, true). Coordinates are screen pixels with z 0.
				Input.Set(new Vector3(F(a[1]), F(a[2])), a[0] == "press", a[0] != "release", a[0] == "release");
				Engine.Frame(Dt);
				break;
			case "key":
				// The pointer stays where it is and all three flags are cleared. The key name is
				// matched ignoring case, and an unknown name throws ArgumentException.
				Input.Set(Input.mousePosition, false, false, false, (KeyCode)Enum.Parse(typeof(KeyCode), a[1], true));
				Engine.Frame(Dt);
				break;
			case "wait":
				Wait(F(a[1]));
				break;
			case "trigger":
				// The second object's Collider is passed as the message argument; it is null if
				// that object has none.
				Named(a[1]).SendMessage("OnTriggerEnter", Named(a[2]).GetComponent<Collider>());
				Engine.Frame(Dt);
				break;
			case "collide":
			case "part":
				Named(a[1]).SendMessage(a[0] == "collide" ? "OnCollisionEnter" : "OnCollisionExit", new Collision(Named(a[2]).GetComponent<Collider>()));
				Engine.Frame(Dt);
				break;
			case "spin":
				// No frame is stepped here, so the new angular velocity first acts in the next
				// command's frames.
				Named(a[1]).GetComponent<Rigidbody>().angularVelocity = new Vector3(F(a[2]), F(a[3]), F(a[4]));
				break;
			case "send":
				GameObject g = Named(a[1]);
				// The message is still sent after the warning. Words from the fourth onwards
				// become one string argument, or null when there are none.
				if (!g.activeInHierarchy) Console.WriteLine(a[1] + " is inactive: the message isn't delivered");
				g.SendMessage(a[2], a.Length > 3 ? string.Join(" ", a.Skip(3)) : null);
				Engine.Frame(Dt);
				break;
			case "show":
				Show(Named(rest));
				break;
			case "prefs":
				// Keys are printed in ordinal order, so output does not depend on culture. A value
				// prints as a string when GetString gives non-null, otherwise as a float when
				// GetFloat gives a number, otherwise as an int.
				foreach (string k in PlayerPrefs.Keys.OrderBy(k => k, StringComparer.Ordinal))
				{
					string s = PlayerPrefs.GetString(k, null);
					float f = PlayerPrefs.GetFloat(k, float.NaN);
					Console.WriteLine(k + " = " + (s ?? (float.IsNaN(f) ? PlayerPrefs.GetInt(k).ToString() : N(f))));
				}
				break;
			case "screen":
				// Later taps test OnScreen against this new size.
				Screen.SetResolution(int.Parse(a[1]), int.Parse(a[2]), false);
				break;
			case "scene":
				Console.WriteLine("scene " + Application.loadedLevelName);
				break;
			default:
				throw new ArgumentException("unknown command " + a[0]);
		}
	}

	static void Wait(float seconds)
	{
		// A duration is rounded to whole frames: 0.01 s gives 0 frames, and a negative value gives
		// none.
		for (int i = (int)Math.Round(seconds / Dt); i > 0; i--) Engine.Frame(Dt);
	}

	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// The value is rounded to 3 decimals, and "0.###" drops trailing zeros. Adding 0f turns −0
	/// into +0, so −0.0001 prints "0" rather than "-0"; 1.23456 prints "1.235" and 2 prints "2".
	/// </summary>
	static string N(float f) { return ((float)Math.Round(f, 3) + 0f).ToString("0.###", CultureInfo.InvariantCulture); }

	static string V(Vector3 v) { return "(" + N(v.x) + ", " + N(v.y) + ", " + N(v.z) + ")"; }

	/// <summary>
	/// z &gt; 0 means the point is in front of the camera. x and y must fall inside [0, width) and
	/// [0, height).
	/// </summary>
	static bool OnScreen(Vector3 s) { return s.z > 0 && s.x >= 0 && s.x < Screen.width && s.y >= 0 && s.y < Screen.height; }

	/// <summary>
	/// The centre of the object's GUITexture, else its place through the main camera, or through
	/// Uihitcontroller's camera for the level's HUD (z > 0 when in front of it).
	/// </summary>
	static Vector3 Point(GameObject g)
	{
		GUITexture t = g.GetComponent<GUITexture>();
		// z is set to 1 so that a GUITexture always passes OnScreen's depth test. For example, a
		// Gui button at (0.5, 0.5) on 1280 × 800 has its rect at (640, 400, 80, 40), giving a
		// centre of (680, 420, 1).
		if (t != null) return (Vector3)t.GetScreenRect().center + Vector3.forward;
		Vector3 s = Camera.main.WorldToScreenPoint(g.transform.position);
		Uihitcontroller ui = UnityEngine.Object.FindObjectOfType<Uihitcontroller>();
		// The HUD camera is tried only when the main camera's point is off screen, and its result
		// is returned even if it is off screen as well.
		return !OnScreen(s) && ui != null ? ui.Cam.WorldToScreenPoint(g.transform.position) : s;
	}

	/// <summary>
	/// Builds one line: the transform first, with the local position shown only under a parent,
	/// then a part for each component found.
	/// </summary>
	static void Show(GameObject g)
	{
		Transform t = g.transform;
		string s = g.name + ": active " + g.activeInHierarchy + ", position " + V(t.position)
			+ (t.parent != null ? ", local " + V(t.localPosition) : "") + ", rotation " + V(t.eulerAngles) + ", scale " + V(t.localScale);
		GUITexture gt = g.GetComponent<GUITexture>();
		if (gt != null)
		{
			Rect r = gt.GetScreenRect();
			s += ", texture " + (gt.texture != null ? gt.texture.name : "none") + ", alpha " + N(gt.color.a)
				+ ", rect (" + N(r.x) + ", " + N(r.y) + ", " + N(r.width) + ", " + N(r.height) + ")";
		}
		GUIText gx = g.GetComponent<GUIText>();
		if (gx != null) s += ", text \"" + gx.text + "\", font size " + gx.fontSize;
		TextMesh tm = g.GetComponent<TextMesh>();
		if (tm != null) s += ", text \"" + tm.text + "\"";
		SpriteRenderer sr = g.GetComponent<SpriteRenderer>();
		if (sr != null) s += ", sprite " + (sr.sprite != null ? sr.sprite.name : "none") + ", alpha " + N(sr.color.a) + ", order " + sr.sortingOrder;
		Renderer rd = g.GetComponent<Renderer>();
		// SpriteRenderer is a Renderer, so without the sr check a sprite would be reported twice.
		if (rd != null && sr == null)
			s += ", renderer " + (rd.enabled ? "on" : "off") + ", material " + rd.material.name + ", alpha " + N(rd.material.color.a)
				+ (rd.material.mainTexture != null ? ", texture " + rd.material.mainTexture.name : "");
		AudioSource au = g.GetComponent<AudioSource>();
		if (au != null) s += ", clip " + (au.clip != null ? au.clip.name : "none") + ", playing " + au.isPlaying;
		Rigidbody rb = g.GetComponent<Rigidbody>();
		if (rb != null) s += ", velocity " + V(rb.velocity) + ", angular velocity " + V(rb.angularVelocity);
		Camera cam = g.GetComponent<Camera>();
		if (cam != null) s += ", field of view " + N(cam.fieldOfView);
		Animator an = g.GetComponent<Animator>();
		if (an != null) s += ", animation " + an.state;
		Console.WriteLine(s);
	}
}
