using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: the game with its prefs in prefs.txt, then one command a line from the file named
/// as the argument, else from standard input.
/// </summary>
static class Program
{
	public static void Main(string[] args)
	{
		Host.Start("prefs.txt");
		PlayerPrefs.Save();
		TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		string line;
		while ((line = input.ReadLine()) != null)
		{
			if (line.Trim() == "") continue;
			Console.WriteLine("> " + line);
			try
			{
				Host.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}
			PlayerPrefs.Save();
		}
	}
}
