using UnityEngine;

/// <summary>
/// Moves the menu's pages on and off screen, in the manner of Menu_Bramevo. GUITextures sit in
/// 0..1 screen coordinates; the world cubes ride on "AllLevels" and the upgrade page's controls
/// on "UpgradePage".
/// </summary>
public class Menu_Ravi : MonoBehaviour
{
    public static Menu_Ravi mee;
    public GameObject BackGroundSelLevel;
    public GameObject SelectLevelTitle;
    public GameObject BackGroundUpgrade;
    public GameObject upgradeCharacter;
    public GameObject upgradeBike;
    public GameObject Upgraderestrict;
    public static bool InMenuActive, InOptionsActive;
    public static string coinsformenu;
    bool menuShown = true;

    void Awake()
    {
        mee = this;
        InMenuActive = true;
    }

    /// <summary>
    /// Every way back to the main menu slides PlaylvlBtn in (MenuPageUp, MenuPageUp2) and every
    /// other page slides it out (MenuPageDown), so the main menu answers while it is on screen.
    /// </summary>
    void Update()
    {
        bool shown = GameObject.Find("PlaylvlBtn").transform.position.x < 1;
        if (shown != menuShown)
            InMenuActive = shown;
        menuShown = shown;
    }

    public static void levelSelectionUp()
    {
        InMenuActive = false;
        iTween.MoveTo(GameObject.Find("AllLevels"), iTween.Hash("y",9.2, "time",1, "delay",0.05, "easetype","linear"));
        iTween.FadeTo(GameObject.Find("SelectLevelBg"), iTween.Hash("alpha",1, "time",1));
    }

    /// <summary>
    /// Same targets as Menu_Bramevo.LevelSelectionDown, which runs right after.
    /// </summary>
    public static void levelSelectionDown()
    {
        iTween.MoveTo(GameObject.Find("World1CubeParent"), iTween.Hash("x",-2.7, "y",-18, "time",1, "delay",0.2));
        iTween.MoveTo(GameObject.Find("World2CubeParent"), iTween.Hash("x",2, "y",-19, "time",1, "delay",0.2));
    }

    /// <summary>
    /// The guided first purchase (Upgraderestrict) shows while only the first level is unlocked.
    /// </summary>
    public static void upgradePageUp()
    {
        InMenuActive = false;
        mee.Upgraderestrict.SetActive(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) == 1);
        iTween.MoveTo(GameObject.Find("UpgradePage"), iTween.Hash("x",0, "time",0.5));
    }

    public static void upgradePageDown()
    {
        mee.Upgraderestrict.SetActive(false);
        iTween.MoveTo(GameObject.Find("UpgradePage"), iTween.Hash("x",2, "time",0.5));
    }

    public static void settingsPageUp()
    {
        InMenuActive = false;
        iTween.MoveTo(GameObject.Find("PromoCode"), iTween.Hash("x",0.45, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("MoregamesBtnSettings"), iTween.Hash("x",0.45, "time",0.5, "delay",0.4));
        iTween.MoveTo(GameObject.Find("backSettingsPage"), iTween.Hash("x",0.05, "time",0.5, "delay",0.5));
    }

    public static void settingsPageDown()
    {
        iTween.MoveTo(GameObject.Find("PromoCode"), iTween.Hash("x",2, "time",0.5));
        iTween.MoveTo(GameObject.Find("MoregamesBtnSettings"), iTween.Hash("x",2, "time",0.5));
        iTween.MoveTo(GameObject.Find("backSettingsPage"), iTween.Hash("x",2, "time",0.5));
    }

    /// <summary>
    /// The store is the upgrade page with the coin texts in; its back button is backUpgradePage.
    /// </summary>
    public static void storePageUp()
    {
        upgradePageUp();
        Menu.Mee.Setstorepos();
    }

    public static void DailychallangeDown()
    {
        iTween.MoveTo(GameObject.Find("DailyBonus"), iTween.Hash("y",-10, "time",0.5));
    }
}
