/*
 * Passes each message straight on to Unity's Debug.Log.
 */
using UnityEngine;

public class BribeviaDebug {

	public static void Log(string message)
	{
		Debug.Log(message);
	}
}
