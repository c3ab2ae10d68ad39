// Stand-ins for the ad, analytics and sign-in services: each call is printed and does nothing else.
using UnityEngine;

public static class AdMobAndroid
{
	public static void requestInterstital(string id) { Debug.Log("AdMobAndroid.requestInterstital(" + id + ")"); }
	public static void displayInterstital() { Debug.Log("AdMobAndroid.displayInterstital()"); }
}

public class Analytics
{
	public static Analytics gua = new Analytics();

	public void sendEventHit(string category, string action, string label, long value)
	{
		Debug.Log("Analytics.sendEventHit(" + category + ", " + action + ", " + label + ", " + value + ")");
	}
}

public class GPlus
{
	public static GPlus Instance = new GPlus();
	public void Show() { Debug.Log("GPlus.Show()"); }
	public void Hide() { Debug.Log("GPlus.Hide()"); }
}
