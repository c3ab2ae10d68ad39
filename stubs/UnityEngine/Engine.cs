// Plain stand-in of the Unity engine's player loop, for the host: loads scenes through the host's builder and runs
// frames (Start, Update, invokes, coroutines, OnGUI, destroys and level loads), calling the scripts' messages by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds the named scene's objects; set by the host.</summary>
		public static Action<string> SceneBuilder;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static List<Component> pendingAwake;
		static List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static string pendingLevel;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due, repeat;
			public int frame;
			public Invocation(MonoBehaviour target, string method, float delay, float repeat)
			{
				this.target = target;
				this.method = method;
				due = Time.time + delay;
				this.repeat = repeat;
				frame = Time.frameCount;
			}
		}

		/// <summary>Drops every object, invoke and coroutine, the time and the PlayerPrefs held in memory.</summary>
		public static void Reset()
		{
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			doomed.Clear();
			pendingLevel = null;
			Time.Reset();
			PlayerPrefs.DeleteAll();
			Application.loadedLevelName = "";
			AudioListener.volume = 1;
		}

		/// <summary>Replaces the scene at once, keeping DontDestroyOnLoad objects.</summary>
		public static void LoadScene(string sceneName)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.transform.root.gameObject.persistent) Gone(go);
			}
			Application.loadedLevelName = sceneName;
			Debug.Log("Loaded scene " + sceneName);
			pendingAwake = new List<Component>();
			try
			{
				SceneBuilder(sceneName);
			}
			finally
			{
				Wake();
			}
		}

		/// <summary>Awake and OnEnable for the components made while a scene or a copy was being built.</summary>
		static void Wake()
		{
			List<Component> woken = pendingAwake;
			pendingAwake = null;
			foreach (Component c in woken) Added(c);
		}

		/// <summary>Runs one frame of dt seconds with the input that Input.Set gave it.</summary>
		public static void Frame(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.unscaledTime += dt;
			MonoBehaviour[] all = Behaviours();
			foreach (MonoBehaviour b in all)
			{
				if (b.live && !b.started)
				{
					b.started = true;
					Call(b, "Start", null, false);
				}
			}
			// Physics steps once per frame with the frame's scaled delta here, whereas Unity steps
			// it at a fixed time step, which can mean no step or several steps in one frame.
			foreach (Rigidbody r in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Rigidbody>()).ToArray()) r.Step(Time.deltaTime);
			foreach (MonoBehaviour b in Behaviours()) if (b.live && b.started) Call(b, "Update", null, false);
			if (Time.timeScale != 0)
			{
				foreach (Invocation i in invokes.ToArray())
				{
					if (!invokes.Contains(i) || i.frame >= Time.frameCount || Time.time < i.due) continue;
					if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
					if (i.target) Call(i.target, i.method, null, false); else invokes.Remove(i);
				}
			}
			foreach (Coroutine c in coroutines.ToArray()) if (c.frame < Time.frameCount && c.Ready()) Step(c);
			// OnGUI runs once per frame here; Unity calls it at least twice a frame, for layout
			// and repaint, plus once per input event.
			foreach (MonoBehaviour b in Behaviours()) if (b.live) Call(b, "OnGUI", null, false);
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
			{
				if (d.Value > Time.time) continue;
				doomed.Remove(d);
				if (d.Key is GameObject) Gone((GameObject)d.Key); else if (d.Key is Component) Drop((Component)d.Key);
			}
			Input.EndFrame();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		static MonoBehaviour[] Behaviours() { return objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray(); }

		internal static void Added(Component c)
		{
			if (pendingAwake != null) { pendingAwake.Add(c); return; }
			if (c is MonoBehaviour && c.gameObject.activeInHierarchy) Activate((MonoBehaviour)c);
		}

		static void Activate(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null, false);
			}
			if (b.enabled && !b.live && b.gameObject.activeInHierarchy && !b.destroyed)
			{
				b.live = true;
				Call(b, "OnEnable", null, false);
			}
		}

		static void Deactivate(MonoBehaviour b)
		{
			// Coroutines also stop when a script is only disabled, unlike Unity, which stops them
			// only when its object is deactivated or the script destroyed.
			coroutines.RemoveAll(c => c.owner == b);
			if (!b.live) return;
			b.live = false;
			Call(b, "OnDisable", null, false);
		}

		internal static void ActiveChanged(GameObject go, bool nowActive)
		{
			if (pendingAwake != null) return;
			foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
			{
				if (nowActive) Activate(b); else Deactivate(b);
			}
		}

		internal static void EnabledChanged(MonoBehaviour b)
		{
			if (!b.awoken || !b.gameObject.activeInHierarchy) return;
			if (b.enabled) Activate(b); else Deactivate(b);
		}

		/// <summary>Public array and List fields start empty, as Unity's serializer leaves them.</summary>
		internal static void FillSerialized(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		internal static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
			{
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
			}
			return methods[key] = m;
		}

		/// <summary>Calls a message by name; an exception in it is logged and the frame goes on.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg, bool sent)
		{
			MethodInfo m = Find(b.GetType(), name);
			if (m == null)
			{
				if (!sent && name != "Start" && name != "Update" && name != "OnGUI" && name != "Awake" && name != "OnEnable" && name != "OnDisable")
					Debug.LogError("Trying to Invoke method: " + b.GetType().Name + "." + name + " couldn't be called.");
				return false;
			}
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { arg });
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			catch (ArgumentException e)
			{
				Debug.LogException(e);
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.frame = Time.frameCount;
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			object y = c.routine.Current;
			if (y is WaitForSeconds) c.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
			if (y is IEnumerator) y = StartCoroutine(c.owner, (IEnumerator)y);
			c.waiting = y;
		}

		internal static void Destroy(Object obj, float t)
		{
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void Gone(GameObject go)
		{
			foreach (Transform child in go.transform) Gone(child.gameObject);
			foreach (Component c in go.components.ToArray()) Drop(c);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Drop(Component c)
		{
			// A removed script gets OnDisable only; OnDestroy is never sent here, unlike Unity.
			if (c is MonoBehaviour)
			{
				Deactivate((MonoBehaviour)c);
				invokes.RemoveAll(i => i.target == c);
			}
			c.destroyed = true;
			c.gameObject.components.Remove(c);
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			List<Component> made = pendingAwake;
			pendingAwake = made ?? new List<Component>();
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.transform.SetParent(parent, false);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components.Where(c => !(c is Transform)))
			{
				Component k = (Component)c.Copy();
				k.gameObject = copy;
				if (k is MonoBehaviour) ((MonoBehaviour)k).awoken = ((MonoBehaviour)k).live = ((MonoBehaviour)k).started = false;
				copy.components.Add(k);
				pendingAwake.Add(k);
			}
			foreach (Transform child in original.transform) Clone(child.gameObject, copy.transform);
			if (!original.activeSelf) copy.SetActive(false);
			if (made == null) Wake();
			return copy;
		}
	}

	public static class Time
	{
		public static float deltaTime, time, unscaledTime;
		public static float timeScale = 1;
		public static int frameCount;
		internal static void Reset()
		{
			deltaTime = time = unscaledTime = 0;
			timeScale = 1;
			frameCount = 0;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is a fixed 1280 by 800 unless SetResolution changes it, which takes effect at
		/// once and ignores fullscreen; Unity reports the real display.
		/// </summary>
		public static int width = 1280;
		public static int height = 800;
		public static void SetResolution(int w, int h, bool fullscreen)
		{
			width = w;
			height = h;
		}
	}

	public enum KeyCode { None, Escape, Space }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static Vector3 pointer;
		static bool down, held, up;
		static KeyCode[] keys = new KeyCode[0];
		public static Vector3 mousePosition { get { return pointer; } }
		/// <summary>
		/// Only button 0 is simulated, so right and middle buttons always read false here, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && (held || down); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }

		/// <summary>For the host: the next frame's pointer and keys; down, up and keys last one frame.</summary>
		public static void Set(Vector3 position, bool isDown, bool isHeld, bool isUp, params KeyCode[] keysDown)
		{
			pointer = position;
			down = isDown;
			held = isHeld;
			up = isUp;
			keys = keysDown;
		}
		internal static void EndFrame()
		{
			down = up = false;
			keys = new KeyCode[0];
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// <summary>
		/// Always reports a local network, unlike Unity, which reports the device's real
		/// connection.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			Engine.pendingLevel = name;
		}
		/// <summary>
		/// Only logs the address; Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		internal static void Log(string message, string trace, LogType type)
		{
			Console.WriteLine(type == LogType.Log ? message : type + ": " + message);
			LogCallback handler = logMessageReceived;
			if (handler != null) handler(message, trace, type);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Application.Log(message == null ? "Null" : message.ToString(), "", LogType.Log); }
		public static void LogWarning(object message) { Application.Log("" + message, "", LogType.Warning); }
		public static void LogError(object message) { Application.Log("" + message, "", LogType.Error); }
		public static void LogException(Exception e) { Application.Log(e.GetType().Name + ": " + e.Message, e.StackTrace, LogType.Exception); }
	}
}
