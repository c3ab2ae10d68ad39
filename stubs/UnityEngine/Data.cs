// Plain stand-in of the Unity engine's PlayerPrefs, Resources, WWW, coroutine yields and the Android bridge classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		static string file;

		/// <summary>For the host: the file the prefs are kept in (read now, written by Save); null keeps them in memory.</summary>
		public static string FilePath
		{
			get { return file; }
			set
			{
				file = value;
				prefs.Clear();
				if (file == null || !File.Exists(file)) return;
				foreach (string line in File.ReadAllLines(file))
				{
					string[] p = line.Split('\t');
					prefs[p[0]] = p[1] == "i" ? (object)int.Parse(p[2]) : p[1] == "f" ? (object)float.Parse(p[2]) : p[2];
				}
			}
		}
		/// <summary>For the host: the keys saved so far.</summary>
		public static IEnumerable<string> Keys { get { return prefs.Keys.ToList(); } }

		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteKey(string key) { prefs.Remove(key); }
		public static void DeleteAll() { prefs.Clear(); }
		public static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + p.Value));
		}
	}

	/// <summary>
	/// Assets from the Resources folder beside the build (src/Resources/), matched without regard to case, each named
	/// after its own file: .png loads as a Texture2D, .xml and .txt as a TextAsset.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			if (!Directory.Exists(folder)) return null;
			foreach (string f in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
			{
				string rel = Path.GetRelativePath(folder, f).Replace('\\', '/');
				if (!string.Equals(rel.Substring(0, rel.Length - Path.GetExtension(rel).Length), path, StringComparison.OrdinalIgnoreCase)) continue;
				string name = Path.GetFileNameWithoutExtension(f);
				string ext = Path.GetExtension(f).ToLowerInvariant();
				if (ext == ".png")
				{
					byte[] b = File.ReadAllBytes(f);
					return new Texture2D(Big(b, 16), Big(b, 20)) { name = name };
				}
				if (ext == ".xml" || ext == ".txt") return new TextAsset(File.ReadAllText(f)) { name = name };
			}
			return null;
		}
		static int Big(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal object waiting;
		internal float resumeAt;
		internal int frame;
		internal bool done;
		internal bool Ready()
		{
			if (waiting is WaitForSeconds) return Time.time >= resumeAt;
			if (waiting is WWW) return ((WWW)waiting).isDone;
			if (waiting is Coroutine) return ((Coroutine)waiting).done;
			return true;
		}
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// file:// is read from disk, http(s) fetched for real with a short time-out; error is set when that fails.
	/// </summary>
	public class WWW : IDisposable
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
		public string url { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }
		public bool isDone { get; private set; }

		public WWW(string url)
		{
			this.url = url;
			try
			{
				text = url.StartsWith("file://") ? File.ReadAllText(new Uri(url).LocalPath) : client.GetStringAsync(url).GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				text = "";
				error = e.Message;
			}
			isDone = true;
		}
		public void Dispose() { }
	}

	/// <summary>
	/// The Java side (a device plugin) isn't here: each call is printed with its arguments and does nothing else.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		protected string className;
		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
		}
		protected void Print(string call, string method, object[] args)
		{
			Debug.Log(className + "." + call + "(" + string.Join(", ", new object[] { method }.Concat(args).Select(a => a == null ? "null" : a.ToString())) + ")");
		}
		public void Call(string methodName, params object[] args) { Print("Call", methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Print("CallStatic", methodName, args); }
		public T GetStatic<T>(string fieldName)
		{
			Print("GetStatic", fieldName, new object[0]);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
		}
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}

namespace UnityEngine.UI
{
	/// <summary>Unity's UI namespace; the scripts import it and use nothing of it.</summary>
	internal static class Namespace { }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Unity's scene management namespace; the scripts import it and use nothing of it.</summary>
	internal static class Namespace { }
}
