/*
 * Animates the main menu, settings panel, level-selection screen and camera with iTween through
 * static methods, so callers need no instance. Each method finds scene objects by name with
 * GameObject.Find on every call and starts delayed, timed tweens on them. Up and Down methods
 * mirror each other, one bringing a page in and the other sending it away, and they share only the
 * static popup counter and flags kept here. The tweens run over later frames, so each method
 * returns before its animations finish.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu_Bramevo : MonoBehaviour
{
    public GUITexture TitleName;
    public GUITexture DailyChallangeTimer;
    public GUITexture DialyChallengeBtn;
    /// <summary>
    /// Counts how many times LevelSelectionUp has run since the unlock popup last showed; being
    /// static, it is shared by every instance and kept for as long as the class stays loaded.
    /// </summary>
    static int showLevelsPopupNum;
    public GUITexture unlockAllLevels;
    void start(){
    }

    public static bool worldclick = false;

    void Update()
    {
    }
    /// <summary>
    /// Each call closes 10% of the gap between the current field of view and 60, so it must be
    /// called repeatedly to get close; for example 40 becomes 42, then 43.8.
    /// </summary>
    public static void CamTween()
    {
        Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,60,0.1f);
    }

    /// <summary>
    /// Unlike CamTween this sets the field of view to 60 at once, resets the camera position by
    /// name, then fades the blackSceen object to alpha 0 over 1 s after a 0.5 s delay.
    /// </summary>
    public static void  Overtween(){
        Camera.main.fieldOfView = 60;
        GameObject.Find("Main Camera").transform.position = new Vector3(0,1,-10);
        iTween.FadeTo(GameObject.Find("blackSceen"), iTween.Hash("alpha",0,"time",1,"delay",0.5));
    }

    /// <summary>
    /// Staggered delays make the title pieces arrive one after another: TitleBike at 0 s,
    /// TitleRacing at 0.4 s, TitleLine at 0.7 s, TitleTyres and TitleFlags at 1 s, then the buttons
    /// up to 1.8 s; with 0.5 s per move the last one lands at 2.3 s.
    /// </summary>
    public static void MenuPageUp()
    {
        iTween.MoveTo(GameObject.Find("TitleBike"), iTween.Hash("x",-4.176094, "time",0.5, "delay",0));
        iTween.MoveTo(GameObject.Find("TitleRacing"), iTween.Hash("x",0.951551, "time",0.5, "delay",0.4));
        iTween.MoveTo(GameObject.Find("TitleLine"), iTween.Hash("x",-1.203353, "time",0.5, "delay",0.7));
        iTween.MoveTo(GameObject.Find("TitleTyres"), iTween.Hash("x",5.137733, "time",0.5, "delay",1));
        iTween.MoveTo(GameObject.Find("TitleFlags"), iTween.Hash("y",5.146929, "time",0.5, "delay",1));
        iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 0.895, "time",0.5, "delay",1.4));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x",0.87 , "time",0.5, "delay",1.6));
        iTween.MoveTo(GameObject.Find("StoreBtn"), iTween.Hash("x",0.89 , "time",0.5, "delay",1.6));
        iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x",0.83 ,"y",0.15 , "time",0.5, "delay",1.8));
        iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x",0.85 , "time",0.5, "delay",1.8));
        iTween.MoveTo(GameObject.Find("DailyBonusButton"), iTween.Hash("x",0.09 , "time",0.5, "delay",1.3));
        iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x",0.83 , "time",0.5, "delay",1.4));
        // These panels are hidden at the moment of the call, before any of the delayed moves above
        // begin; Menu_Ravi.mee must already be set.
        Menu_Ravi.mee.BackGroundUpgrade.gameObject.SetActive(false);
        Menu_Ravi.mee.upgradeCharacter.gameObject.SetActive(false);
        Menu_Ravi.mee.upgradeBike.gameObject.SetActive(false);
    }

    public static void MenuPageUp2()
    {

        // easeInBack pulls the title back slightly before it moves off to its target.
        iTween.MoveTo(GameObject.Find("TitleName"), iTween.Hash("x",-4.8,"y",5.48, "z",6, "time",0.5, "delay",0.5, "easetype",iTween.EaseType.easeInBack));
        // A time of 0 places these buttons at once, so the fades and slides below start from known
        // positions.
        iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x",0.89, "time",0));
        iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x",0.83, "time",0));

        iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x",0.8, "time",0));
        iTween.MoveTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x",0.83, "time",0));
        iTween.MoveTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x",0.83, "time",0));

        iTween.FadeTo(GameObject.Find("UpgradeBtn"), iTween.Hash("alpha", 1, "time", 0.5,"delay",0.6));
        iTween.FadeTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("alpha", 1, "time",0.5, "delay",0.7));
        // PlaylvlBtn was placed at x 0.8 above; after 0.75 s it slides to 0.7 over 1 s.
        iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x",0.7, "time",1, "delay",0.75));

        iTween.FadeTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("alpha", 1, "time",0.5, "delay",0.8));
        iTween.MoveTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("y",0.65, "time",1, "delay",0.85));

        // A fade time of 0 makes UserlvlBtn fully opaque at once once its 0.9 s delay passes.
        iTween.FadeTo(GameObject.Find("UserlvlBtn"), iTween.Hash("alpha", 1, "time",0, "delay",0.9));
        iTween.MoveTo(GameObject.Find("UserlvlBtn"), iTween.Hash("y",0.23, "time",1, "delay",0.93));

        iTween.MoveTo(GameObject.Find("OptionBtn"), iTween.Hash("x", 0.97, "time",1, "delay",1));

        // Scale and move share the same 2 s linear timing and 0.8 s delay, so Plane001 grows and
        // shifts together.
        iTween.ScaleTo(GameObject.Find("Plane001"), iTween.Hash("x",1120,"y",600,"z",1, "time",2, "delay",0.8, "easetype",iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("Plane001"), iTween.Hash("x",-70.7,"y",-44.6,"z",589.2,  "time",2, "delay",0.8, "easetype",iTween.EaseType.linear));
    }

    /// <summary>
    /// All moves share one 0.3 s delay so the page leaves at once. Upgradebtn1 is the exception: it
    /// goes to the same x 0.83 and 1.4 s delay that MenuPageUp uses.
    /// </summary>
    public static void MenuPageDown()
    {
        iTween.MoveTo(GameObject.Find("TitleBike"), iTween.Hash("x",27.6701, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("TitleRacing"), iTween.Hash("x",32.79774, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("TitleLine"), iTween.Hash("x",-30.4366, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("TitleTyres"), iTween.Hash("x",36.80017, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("TitleFlags"), iTween.Hash("y",18.69727, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 36.80017, "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x",-0.3926234 , "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("StoreBtn"), iTween.Hash("x",-0.3926234 , "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x",1.302565 ,"y",0.3786049 , "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x",1.302565 , "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("DailyBonusButton"), iTween.Hash("x",1.302565 , "time",0.5, "delay",0.3));
        iTween.MoveTo(GameObject.Find("Upgradebtn1"), iTween.Hash("x",0.83 , "time",0.5, "delay",1.4));
    }

    public static void  MenuPageDown2()
    {

    }


    /// <summary>
    /// Buttons are first placed instantly with time 0, then faded to alpha 1 and slid into place;
    /// SettingsPageDown sends the same buttons back to x 2 and fades them to alpha 0.
    /// </summary>
    public static void SettingsPageUp()
    {
        iTween.MoveTo(GameObject.Find("AchivmentBtn"), iTween.Hash("x",0.78, "y",0.38, "time",0));
        iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("x",0.84, "time",0));

        iTween.MoveTo(GameObject.Find("SetOptionBtn"), iTween.Hash("x",0.975, "time",1, "delay",0.5));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x",0.84, "time",0));

        iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x",0.78,"y",0.51, "time",0));

        iTween.FadeTo(GameObject.Find("AchivmentBtn"), iTween.Hash("alpha", 1, "time",0.8, "delay",0.3));
        iTween.FadeTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("alpha", 1, "time", 0.8, "delay",0.5));
        // LeaderboardBtn starts its slide 0.1 s after its fade starts, so it becomes visible while
        // moving.
        iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("y",0.25, "time",1, "delay",0.6));

        iTween.FadeTo(GameObject.Find("SetOptionBtn"), iTween.Hash("alpha", 1, "time",0.8));
        iTween.MoveTo( GameObject.Find("SetOptionBtn"), iTween.Hash("x",0.975, "time",0.8, "delay",0.5));
        iTween.FadeTo(GameObject.Find("SettingsBtn"), iTween.Hash("alpha", 1, "time",0.8, "delay",0.5));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("y",0.65, "time",1, "delay",0.6));

        iTween.FadeTo(GameObject.Find("MoregamesBtn"), iTween.Hash("alpha", 1, "time",0.8, "delay",0.2));
    }

    /// <summary>
    /// LeaderboardBtn and SettingsBtn return to the y values SettingsPageUp started them from, 0.38
    /// and 0.51, so the next SettingsPageUp slides them out again from there.
    /// </summary>
    public static void SettingsPageDown()
    {
        iTween.MoveTo(GameObject.Find("AchivmentBtn"), iTween.Hash("x",2, "y",0.38 ,"time",0.5, "delay",0.5));
        iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("x",2, "time",0.5, "delay",0.5));

        iTween.MoveTo(GameObject.Find("SetOptionBtn"), iTween.Hash("x",2,"y",0.45 , "time",0.5, "delay",0.5));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("x",2, "time",0.5, "delay",0.5));

        iTween.MoveTo(GameObject.Find("MoregamesBtn"), iTween.Hash("x",2,"y",0.51, "time",0.5, "delay",0.5));

        iTween.FadeTo(GameObject.Find("AchivmentBtn"), iTween.Hash("alpha", 0, "time",0.8, "delay",0.4));
        iTween.FadeTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("alpha", 0, "time", 0.8, "delay",0.1));
        iTween.MoveTo(GameObject.Find("LeaderboardBtn"), iTween.Hash("y",0.38, "time",0.5, "delay",0.1));

        iTween.FadeTo(GameObject.Find("SetOptionBtn"), iTween.Hash("alpha", 0, "time",0.8));
        iTween.FadeTo(GameObject.Find("SettingsBtn"), iTween.Hash("alpha", 0, "time",0.8, "delay",0.2));
        iTween.MoveTo(GameObject.Find("SettingsBtn"), iTween.Hash("y",0.51, "time",0.5, "delay",0.2));

        iTween.FadeTo(GameObject.Find("MoregamesBtn"), iTween.Hash("alpha", 0, "time",0.8, "delay",0.3));
    }

    public static void  LevelSelectionUp()
    {
        // isLocal makes the y of 1.8 a position relative to backSelLevel's parent rather than a
        // world position.
        iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y",1.8, "time",1, "easetype","linear","isLocal",true));
        iTween.FadeTo(GameObject.Find("SelectLevelBg"), iTween.Hash("alpha",1, "time",1));
        iTween.MoveTo(GameObject.Find("AllLevels"), iTween.Hash("y",9.2, "time",1, "delay",0.05 ,"easetype","linear"));
        iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y",-2, "time",1, "easetype","linear"));
        iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y",-2, "time",1, "easetype","linear"));
        print("ffffffffffffffffff");
        // The counter goes up on every opening; with LevelsUnlocked at 5, the third opening resets
        // it to 0 and shows the popup.
        showLevelsPopupNum ++;
        print("increment..............." + showLevelsPopupNum);
        // PlayerPrefs.GetInt gives 0 when the key has never been saved, so a fresh player sees
        // World2Cube_S at half alpha (0.5) and gets no popup.
        if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < 11){
            GameObject.Find("World2Cube_S").GetComponent<SpriteRenderer>().color = new Color(1,1,1,0.5f);
        }

        // Both bounds must hold: with 1 level unlocked, or with 20 or more, the popup never shows
        // and the counter keeps rising past 3 without being reset.
        if(showLevelsPopupNum >= 3 && PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) < 20 && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 1){
            showLevelsPopupNum = 0;
            UnlockLevelsScript.mee.ShowPopup();
        }
        // Above 19 unlocked levels the offer object is deactivated; Find skips inactive objects,
        // so later calls pulse nothing.
        if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 19 && GameObject.Find("UnlockAllLevels") != null) 
        {			
            GameObject.Find ("UnlockAllLevels").SetActive (false);
        }
        else if (GameObject.Find("UnlockAllLevels") != null)
        {
            // The punch uses pingpong looping so the offer pulses repeatedly, starting 1 s after
            // the screen opens.
            iTween.PunchScale(GameObject.Find("UnlockAllLevels").gameObject, iTween.Hash ("x", 0.1, "y", 0.05, "time", 0.75, "delay", 1, "onupdate", "myupdatefunction", "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
        }

    }

    void ShowLevelUnlock()
    {

    }

    /// <summary>
    /// Most of these tweens wait 0.2 s to 0.5 s before running, so the screen leaves in stages once
    /// the backSelLevel move has begun.
    /// </summary>
    public static void LevelSelectionDown()
    {
        print("wwwwwwwwwwwwwww");
        iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y",-0.5, "time",.4, "easetype","linear","delay",0));
        iTween.MoveTo(GameObject.Find("AllLevels"), iTween.Hash("x" ,0.5,"y",-10, "time",0, "easetype","linear","delay",0.5));
        iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y",-10, "time",1, "easetype","linear","delay",0.5));
        iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y",-10, "time",1, "easetype","linear","delay",0.5));
        // Every world cube parent is scaled back to 1 and moved to a fixed spot, so the level
        // screen starts from the same layout each time.
        iTween.ScaleTo(GameObject.Find("World1CubeParent"), iTween.Hash("x",1,"y",1,"z",1, "time",1, "easetype","linear","delay",0.5));
        iTween.ScaleTo(GameObject.Find("World2CubeParent"), iTween.Hash("x",1,"y",1,"z",1, "time",1, "easetype","linear","delay",0.5));
        iTween.ScaleTo(GameObject.Find("World3CubeParent"), iTween.Hash("x",1,"y",1,"z",1, "time",1, "easetype","linear","delay",0.5));
        iTween.ScaleTo(GameObject.Find("World4CubeParent"), iTween.Hash("x",1,"y",1,"z",1, "time",1, "easetype","linear","delay",0.5));
        iTween.ScaleTo(GameObject.Find("World5CubeParent"), iTween.Hash("x",1,"y",1,"z",1, "time",1, "easetype","linear","delay",0.5));
        iTween.MoveTo(GameObject.Find("World1CubeParent"), iTween.Hash("x",-2.7, "y",-18,"time",1, "delay",0.2));
        iTween.MoveTo(GameObject.Find("World2CubeParent"), iTween.Hash("x",2, "y",-19,"time",1, "delay",0.2));
        // RotateTo with time 0 sets these two rotations at once: World2CubeParent to y 0 and
        // World4CubeParent to y 330.
        iTween.RotateTo(GameObject.Find("World2CubeParent"), iTween.Hash("y",0, "time",0));
        iTween.MoveTo(GameObject.Find("World3CubeParent"),iTween.Hash("y",-19, "x",8, "time",1, "delay",0.2));
        iTween.MoveTo(GameObject.Find("World4CubeParent"), iTween.Hash("x" ,11.8,"y",-18.8, "time",1, "delay",0.2));
        iTween.RotateTo(GameObject.Find("World4CubeParent"), iTween.Hash("y",330, "time",0));
        iTween.MoveTo(GameObject.Find("World5CubeParent"), iTween.Hash("x",19, "y",-18.8, "time",1, "delay",0.2));
        // This flag is set when the method is called, while the delayed tweens above are still
        // pending.
        SelectLevelNew.movingLevels = 1;
    }
}
