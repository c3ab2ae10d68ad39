using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A test's device: the game started through the example host on a temp prefs file, with what it
/// prints since that start.
/// </summary>
public abstract class Device : IDisposable
{
	protected static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "game-tests")).FullName;
	static readonly string Prefs = Path.Combine(Dir, "prefs.txt");
	readonly TextWriter console = Console.Out;
	StringWriter log;

	protected string Out { get { return log.ToString(); } }

	protected static string Url(string file) { return new Uri(Path.Combine(Dir, file)).AbsoluteUri; }

	/// <summary>The bundled ad config, with one text replaced, saved as file in the temp folder.</summary>
	protected static void Config(string file, string from, string to)
	{
		string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "allcomman.xml"));
		File.WriteAllText(Path.Combine(Dir, file), xml.Replace(from, to));
	}

	/// <summary>
	/// A first start on these prefs (name, int or string value, …). The config URLs lead to missing
	/// files and the install counts as sent, so nothing goes to the network.
	/// </summary>
	protected void Start(params object[] prefs)
	{
		object[] all = new object[] { AdIDs.XML_LINK, Url("none.xml"), AdIDs.BACKUP_XML_LINK, Url("none.xml"), "firsttimeinstall", "true" }.Concat(prefs).ToArray();
		List<string> lines = new List<string>();
		for (int i = 0; i < all.Length; i += 2) lines.Add(all[i] + (all[i + 1] is int ? "\ti\t" : "\ts\t") + all[i + 1]);
		File.WriteAllLines(Prefs, lines);
		Boot();
	}

	/// <summary>The next start, on the prefs this one leaves.</summary>
	protected void Restart()
	{
		PlayerPrefs.Save();
		Boot();
	}

	void Boot()
	{
		log = new StringWriter();
		Console.SetOut(log);
		Host.Start(Prefs);
	}

	protected static void Run(string commands)
	{
		foreach (string c in commands.Split('|', StringSplitOptions.RemoveEmptyEntries)) Host.Run(c);
	}

	protected static GameObject Named(string name) { return Host.Named(name); }

	protected static Vector3 At(string name) { return Named(name).transform.localPosition; }

	protected static string Text(string name) { return Named(name).GetComponent<TextMesh>().text; }

	/// <summary>The lines printed since the start that begin with line.</summary>
	protected int Count(string line) { return Out.Split('\n').Count(l => l.StartsWith(line)); }

	public void Dispose() { Console.SetOut(console); }
}
