// Stand-in for the in-game log viewer that ReporterGUI draws: keeps what is logged and shows each message once.
using System.Collections.Generic;
using UnityEngine;

public class Reporter : MonoBehaviour
{
	const string Prefix = "Reporter: ";
	List<string> logs = new List<string>();
	int shown;

	void OnEnable() { Application.logMessageReceived += Keep; }
	void OnDisable() { Application.logMessageReceived -= Keep; }

	/// Its own output is skipped so it never feeds itself.
	void Keep(string condition, string stackTrace, LogType type)
	{
		if (!condition.StartsWith(Prefix)) logs.Add(condition);
	}

	public void OnGUIDraw()
	{
		for (; shown < logs.Count; shown++) print(Prefix + logs[shown]);
	}
}
