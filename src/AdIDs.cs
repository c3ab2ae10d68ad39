/*
 * Holds configuration for the game as public static fields with built-in defaults, next to a set
 * of string constants whose texts mostly echo those field names. Other classes read the fields
 * directly; IntegerMoreGames, for example, sends GamePackageName, GameUrl, GameName and
 * Description to its Android calls. GetAllIDs only hands off to IntegerReadXML.GetAdDetails, so
 * what gets filled in after startup depends on that method.
 */
using UnityEngine;

public class AdIDs : MonoBehaviour
{
    public const string ADMOB = "AdmobID";
    public const string APPODEAL = "AppodealKey";
    public const string XML_LINK = "XmlUrl";
    public const string BACKUP_XML_LINK = "BackUpXmlUrl";
    public const string RESOURCES_XML = "LocalXmlFileName";
    public const string XML_ID_PREF = "XmlID";
    public const string IS_PORTRAIT = "IsPortraitGame";
    public const string NEXT_LEVEL = "NextLevel";
    public const string NEXT_LEVEL_LOADTIME = "LevelLoadTime";
	public const string AD_DELAY_TIME = "AdDelayTime";


    public const string PLAYGAMESERVICES_ID = "ClientID";
    public const string LEADERBOARD_ID = "LeaderBoardID";
    public const string GAME_URL = "MarketLink";
    public const string GAME_NAME = "GameName";
    public const string GAME_CAPTION = "GameCaption";
    public const string GAME_ICON_URL = "GameIconURL";
    public const string GAME_DESCRIPTION = "GameDescription";
    public const string GAME_PACKAGE_NAME = "GamePackageName";
    public const string INAPPBILLING_KEY = "GoogleIABKey";

    public static string Admob_ID;
    public static string AppodealKey;
public static string XML_Url = "https://config.example/xml/allcomman.xml";
    public static string Backup_XML_Url = "http://backup.example/mg/allcomman.xml";
    public static string Resources_XML_FileName = "allcomman";
    /// <summary>
    /// Defaults apply whenever nothing assigns these fields before they are read.
    /// </summary>
    public static int Xml_ID = 2;
    public static bool IsPortraitGame = true;
    public static string NextLevel = "Menu";
    public static float NextLevelLoadTime = 0.5f;
    public static int AdDelayTime = 60;
    public static string ClientID = "YOUR_PLAY_GAMES_CLIENT_ID";
    public static string LeaderBoardID = "YOUR_LEADERBOARD_ID";
    /// <summary>
    /// These five start empty, so Share sends a blank link and a lone newline until they are
    /// assigned.
    /// </summary>
    public static string GameUrl = string.Empty;
    public static string GameName = string.Empty;
    public static string GameCaption = string.Empty;
    public static string IconURL = string.Empty;
    public static string Description = string.Empty;
    public static string GamePackageName = "com.dradarostudio.bikeracing2018";
    public static string GoogleIABKey = "YOUR_GOOGLE_IAB_PUBLIC_KEY";
    /// <summary>
    /// Does no work itself; it exists so callers can refresh the values through this one class.
    /// </summary>
    public static void GetAllIDs()
    {
        IntegerReadXML.GetAdDetails();
    }
}
