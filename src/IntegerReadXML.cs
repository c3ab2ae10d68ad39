/*
 * LoadXMLData runs as a coroutine. It fetches the config text, finds the game entry whose id
 * matches AdIDs.Xml_ID, and writes each non-empty listed element to PlayerPrefs. It then calls
 * GetAdDetails so the AdIDs statics pick up the values, fills this component's own fields, waits,
 * and loads the next level. GetAdDetails can also be called alone, at which point saved prefs
 * override the AdIDs defaults.
 */
using System.Collections;
using System.Globalization;
using System.Xml;
using UnityEngine;

/// <summary>
/// Reads the ad config (online, then the backup, then the bundled copy), keeps its values in
/// PlayerPrefs under AdIDs' keys (all as strings) and then goes on to AdIDs.NextLevel.
/// </summary>
public class IntegerReadXML : IntegerMoreGames
{
	[HideInInspector]
	public string AppodealData = string.Empty;
	[HideInInspector]
	public string AdmobXmlData = string.Empty;
	[HideInInspector]
	public string PromoCode;
	[HideInInspector]
	public string MoreGamesPackageName;
	[HideInInspector]
	public bool IsMenuAdOn = true;
	[HideInInspector]
	public bool CanShowAd = true;

	/// <summary>
	/// Each name here is both the config element read and the PlayerPrefs key written, so the two
	/// must stay identical.
	/// </summary>
	static readonly string[] Keys = {
		AdIDs.ADMOB, AdIDs.APPODEAL, AdIDs.XML_LINK, AdIDs.BACKUP_XML_LINK, AdIDs.RESOURCES_XML,
		AdIDs.XML_ID_PREF, AdIDs.IS_PORTRAIT, AdIDs.NEXT_LEVEL, AdIDs.NEXT_LEVEL_LOADTIME,
		AdIDs.AD_DELAY_TIME, AdIDs.PLAYGAMESERVICES_ID, AdIDs.LEADERBOARD_ID, AdIDs.GAME_URL,
		AdIDs.GAME_NAME, AdIDs.GAME_CAPTION, AdIDs.GAME_ICON_URL, AdIDs.GAME_DESCRIPTION,
		AdIDs.GAME_PACKAGE_NAME, AdIDs.INAPPBILLING_KEY };

	public bool IsInternetAvailable()
	{
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	static string Pref(string key, object current)
	{
		// The current value is formatted invariantly to serve as the default. For example, a load
		// time of 2.5 gives "2.5", and true gives "True", which bool.Parse accepts; a saved text
		// that does not parse throws FormatException.
		return PlayerPrefs.GetString(key, System.Convert.ToString(current, CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// Each value keeps its default while its key has not been saved yet.
	/// </summary>
	public static void GetAdDetails()
	{
		AdIDs.Admob_ID = PlayerPrefs.GetString(AdIDs.ADMOB, AdIDs.Admob_ID);
		AdIDs.AppodealKey = PlayerPrefs.GetString(AdIDs.APPODEAL, AdIDs.AppodealKey);
		AdIDs.XML_Url = PlayerPrefs.GetString(AdIDs.XML_LINK, AdIDs.XML_Url);
		AdIDs.Backup_XML_Url = PlayerPrefs.GetString(AdIDs.BACKUP_XML_LINK, AdIDs.Backup_XML_Url);
		AdIDs.Resources_XML_FileName = PlayerPrefs.GetString(AdIDs.RESOURCES_XML, AdIDs.Resources_XML_FileName);
		// The numeric and bool values go through Pref because they are stored as strings.
		AdIDs.Xml_ID = int.Parse(Pref(AdIDs.XML_ID_PREF, AdIDs.Xml_ID));
		AdIDs.IsPortraitGame = bool.Parse(Pref(AdIDs.IS_PORTRAIT, AdIDs.IsPortraitGame));
		AdIDs.NextLevel = PlayerPrefs.GetString(AdIDs.NEXT_LEVEL, AdIDs.NextLevel);
		AdIDs.NextLevelLoadTime = float.Parse(Pref(AdIDs.NEXT_LEVEL_LOADTIME, AdIDs.NextLevelLoadTime), CultureInfo.InvariantCulture);
		AdIDs.AdDelayTime = int.Parse(Pref(AdIDs.AD_DELAY_TIME, AdIDs.AdDelayTime));
		AdIDs.ClientID = PlayerPrefs.GetString(AdIDs.PLAYGAMESERVICES_ID, AdIDs.ClientID);
		AdIDs.LeaderBoardID = PlayerPrefs.GetString(AdIDs.LEADERBOARD_ID, AdIDs.LeaderBoardID);
		AdIDs.GameUrl = PlayerPrefs.GetString(AdIDs.GAME_URL, AdIDs.GameUrl);
		AdIDs.GameName = PlayerPrefs.GetString(AdIDs.GAME_NAME, AdIDs.GameName);
		AdIDs.GameCaption = PlayerPrefs.GetString(AdIDs.GAME_CAPTION, AdIDs.GameCaption);
		AdIDs.IconURL = PlayerPrefs.GetString(AdIDs.GAME_ICON_URL, AdIDs.IconURL);
		AdIDs.Description = PlayerPrefs.GetString(AdIDs.GAME_DESCRIPTION, AdIDs.Description);
		AdIDs.GamePackageName = PlayerPrefs.GetString(AdIDs.GAME_PACKAGE_NAME, AdIDs.GamePackageName);
		AdIDs.GoogleIABKey = PlayerPrefs.GetString(AdIDs.INAPPBILLING_KEY, AdIDs.GoogleIABKey);
	}

	/// <summary>
	/// The entry's element of that name, or current when it is missing or empty.
	/// </summary>
	static string Value(XmlNode entry, string name, string current)
	{
		// This is the entry's first child element with that name.
		XmlElement element = entry[name];
		return element == null || element.InnerText == string.Empty ? current : element.InnerText;
	}

	public IEnumerator LoadXMLData()
	{
		string source = AdIDs.XML_Url;
		WWW www = new WWW(source);
		yield return www;
		if(www.error != null)
		{
			source = AdIDs.Backup_XML_Url;
			www = new WWW(source);
			yield return www;
		}
		string xml;
		if(www.error != null)
		{
			source = "Resources/" + AdIDs.Resources_XML_FileName;
			// The bundled copy is loaded by file name from Resources and read as text.
			xml = (Resources.Load(AdIDs.Resources_XML_FileName) as TextAsset).text;
		}
		else
		{
			xml = www.text;
		}
		Debug.Log("Ad config read from " + source);

		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xml);
		// For example, Xml_ID 3 selects "/config/game[@id='3']".
		XmlNode entry = doc.SelectSingleNode("/config/game[@id='" + AdIDs.Xml_ID + "']");
		foreach(string key in Keys)
		{
			string value = Value(entry, key, null);
			// Missing or empty elements leave the saved pref untouched, so a partial config only
			// changes what it lists.
			if(value != null)
				PlayerPrefs.SetString(key, value);
		}
		// The entry has already been chosen, so a new id saved under XML_ID_PREF only takes effect
		// at the next read.
		GetAdDetails();
		// These six values are kept only in this component's fields, not in PlayerPrefs, and each
		// keeps its previous value when its element is missing.
		AppodealData = Value(entry, "AppodealStates", AppodealData);
		AdmobXmlData = Value(entry, "AdmobStates", AdmobXmlData);
		PromoCode = Value(entry, "PromoCode", PromoCode);
		MoreGamesPackageName = Value(entry, "MoreGamesPackageName", MoreGamesPackageName);
		MoreGamesURL = Value(entry, "MoreGamesURL", MoreGamesURL);
		ExitPageURL = Value(entry, "ExitPageURL", ExitPageURL);

		// The wait uses the load time as just updated from the config.
		yield return new WaitForSeconds(AdIDs.NextLevelLoadTime);
		Application.LoadLevel(AdIDs.NextLevel);
	}
}
