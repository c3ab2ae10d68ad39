/*
 * Runs the main menu's input. Each frame a left click does two things: its screen position is
 * tested against named GUITexture buttons in BtnClicks, and a physics ray from the main camera is
 * tested against named scene objects. Hits drive menu pages on Menu_Ravi and Menu_Bramevo, start
 * in-app purchases, open the shop and daily-bonus panels, and pick a world. Picking a world sets
 * the static count, shows that world's background through Bgset, and tweens ten level buttons into
 * view. A half-second flag, cleared by an Invoke of Makefalse, keeps one tap from being handled
 * twice.
 */
using UnityEngine;

/// <summary>
/// Menu btns used in Main menu
/// </summary>
public class MenuBtns : MonoBehaviour 
{
	/// <summary>
	/// Selected world number, set to 1 or 2 when a world cube is hit. Bgset receives count - 1, so
	/// world 1 selects Levelbg[0].
	/// </summary>
	public static int count;	
	/// <summary>
	/// Per-world background objects, indexed from zero. Bgset raises the entry at the given index
	/// and sends every other entry down to y -10.
	/// </summary>
	public  GameObject[] Levelbg;
	/// <summary>
	/// Assigned in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static MenuBtns Mee;
	RaycastHit hit;
	Ray ray;
	/// <summary>
	/// Debounce flag. Update sets it after handling a click and Makefalse clears it 0.5 s later, so
	/// clicks in between are ignored.
	/// </summary>
	bool Isclicked;
	/// <summary>
	/// Daily bonus panel. BtnClicks activates it and tweens it to its local origin.
	/// </summary>
	public GameObject _DailyBonus;
	/// <summary>
	/// Shop panel. OnShopEnable slides it to its local origin and OnShopDisable slides it to local
	/// x -1500; the panel stays active while it is off screen.
	/// </summary>
	public GameObject _Shop;
    #region Unity_Callsbacks
    void Start()
    {
        Mee = this;
        if (Menu.Isdialymode)
        {
           
        }
       
    }

    /// <summary>
    /// Hides the level-select background and sends WorldBackBtn down to y -3. It then moves all
    /// forty level buttons off screen in groups of four, alternating up to y 10 and down to y -10,
    /// with x spread from 0.2 to 0.71. These targets are world positions (no isLocal), unlike the
    /// local slot positions used when a world is opened. Each "LevelN" object must exist, because
    /// GameObject.Find returns null otherwise and iTween would be given no target.
    /// </summary>
    public void allLevelsDownNsr()
    {
        Menu_Ravi.mee.BackGroundSelLevel.gameObject.SetActive(false);
        iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y",-3, "time", 0.5, 
           
            "easetype", "linear"));

        // Levels 1–4 go up; the next four go down at shifted x values, and the pattern repeats up
        // to Level40.
        iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", 0.2, "y", 10, "time",0.8));
        iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.35, "y", 10, "time",0.8));
        iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.5, "y", 10, "time",0.8));
        iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.65, "y", 10, "time",0.8));

        iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level9"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level10"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level11"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level12"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level13"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level14"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level15"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level16"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level17"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level18"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level19"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level20"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level21"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level22"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level23"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level24"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level25"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level26"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level27"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level28"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level29"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level30"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level31"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level32"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level33"), iTween.Hash("x", 0.2, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level34"), iTween.Hash("x", 0.35, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level35"), iTween.Hash("x", 0.5, "y", 10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level36"), iTween.Hash("x", 0.65, "y", 10, "time", 0.8));

        iTween.MoveTo(GameObject.Find("Level37"), iTween.Hash("x", 0.27, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level38"), iTween.Hash("x", 0.42, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level39"), iTween.Hash("x", 0.57, "y", -10, "time", 0.8));
        iTween.MoveTo(GameObject.Find("Level40"), iTween.Hash("x", 0.71, "y", -10, "time", 0.8));
    } 


	/// <summary>
	/// Handles each new left press only when no debounce is pending and the rate popup is closed.
	/// Button hit tests run before the ray is cast, so one tap can both press a GUITexture button
	/// and hit a scene object.
	/// </summary>
	void Update()
	{
            if (Input.GetMouseButtonDown(0) && !Isclicked && !GUIRatePopUP.Is_PopUpon)
            {
                BtnClicks(Input.mousePosition);
                // The flag is set after BtnClicks has run, so BtnClicks still sees it as false for
                // this tap.
                Isclicked = true;
                Invoke("Makefalse", 0.5f);
                // Camera.main needs a camera tagged MainCamera in the scene.
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // Only colliders within 100 units of the camera are hit. Every branch below
                // compares the hit object's name, so renaming a scene object silently disables its
                // action.
                if (Physics.Raycast(ray, out hit, 100))
                {
                    print("Hit name" + hit.transform.name);
                    if (hit.transform.name == "UnlockAllLevels")
                    {
                        print("unlock all Levelskkkkkkkkkk");
                        // Starts the store purchase for the unlock-all-levels product. Its result
                        // is handled outside this method.
                        GoogleIAB.purchaseProduct("com.velroto.bikeracing2018.unlockalllevels");
                    }
                    if (hit.transform.name == "UnlockAllBikes")
                    {
                        print("unlock all bikeskkkkkkkkkk");
                        GoogleIAB.purchaseProduct("com.velroto.bikeracing2018.unlockallbikes");
                    }
                    // The back button returns from a world's level list. The title moves to y
                    // 9.108254 after a 0.6 s delay, the level-selection page comes back up, and
                    // every level button is cleared off screen.
                    if (hit.transform.name == "WorldBackBtn")
                    {
                        print("Hit................." + hit.transform.name);

                        iTween.MoveTo(Menu_Ravi.mee.SelectLevelTitle.gameObject, iTween.Hash("y", 9.108254, "time", 0.5,
                            "delay", 0.6,
                            "easetype", iTween.EaseType.linear));

                        Menu_Bramevo.LevelSelectionUp();
                        allLevelsDownNsr();
                        // Raises backSelLevel to local y 0.855 over 1 s.
                        iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 0.855, "time", 1,
                            "easetype", "linear", "isLocal", true));
                    
                    }
                    // World 1 has no unlock check. The title slides to y 5 and the back button
                    // rises to y -1.5. The background and level-selection pages change, and then
                    // Level1–Level10 fly into their local slots.
                    if (hit.transform.name == "World1Cube_S")
                    {
                       


                        iTween.MoveTo(Menu_Ravi.mee.SelectLevelTitle.gameObject, iTween.Hash("y", 5, "time", 0.5,
                          "delay", 0.6,
                          "easetype", iTween.EaseType.linear));    

                        print("world1 clicked");
                        count = 1;
                        print("count:"+count);

                        iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", -1.5, "time", 0.5,

                            "easetype", "linear"));



                        Menu_Ravi.mee.BackGroundSelLevel.gameObject.SetActive(true);
                        Menu_Ravi.levelSelectionDown();
                        Menu_Bramevo.LevelSelectionDown();
                        // count is 1 here, so Levelbg[0] rises and the other backgrounds drop.
                        Bgset( count-1);


                        // These ten local positions are the slot layout that world 2 reuses for
                        // Level11–Level20. Delays run from 0.5 to 0.8 s, so the buttons arrive
                        // staggered.
                        iTween.MoveTo(GameObject.Find("Level1"), iTween.Hash("x", -0.07726877, "y", -0.2782763, "time", 0.8, "delay", 0.5, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level2"), iTween.Hash("x", 0.008986525, "y", -0.4617694, "time", 0.8, "delay", 0.6, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level3"), iTween.Hash("x", 0.11538, "y", -0.3980543, "time", 0.8, "delay", 0.7, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level4"), iTween.Hash("x", 0.1833675, "y", -0.5485641, "time", 0.8, "delay", 0.8, "isLocal", true));

                        iTween.MoveTo(GameObject.Find("Level5"), iTween.Hash("x", 0.329533, "y", -0.3986022, "time", 0.8, "delay", 0.5, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level6"), iTween.Hash("x", 0.4714841, "y", -0.2007071, "time", 0.8, "delay", 0.6, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level7"), iTween.Hash("x", 0.5301791, "y", -0.4575275, "time", 0.8, "delay", 0.7, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level8"), iTween.Hash("x", 0.6465914, "y", -0.4382365, "time", 0.8, "delay", 0.8, "isLocal", true));

                        iTween.MoveTo(GameObject.Find("Level9"), iTween.Hash("x", 0.6951156, "y", -0.6700739, "time", 0.8, "delay", 0.8, "isLocal", true));
                        iTween.MoveTo(GameObject.Find("Level10"), iTween.Hash("x", 0.8191216, "y", -0.605375, "time", 0.8, "delay", 0.8, "isLocal", true));

                        // Runs after the tweens start, so lock states are refreshed for the
                        // buttons now on screen.
                        Menu.Mee.Checklocks();

                    }

                    if (hit.transform.name == "World2Cube_S")
                    {
                        // World 2 opens only when the stored unlocked-level count is above 10. For
                        // example, 11 opens it and 10 ignores the tap with no feedback.
                        if( PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 10 )
                        {
                            print("world2 clicked");
                              count = 2;
                            print("count:" + count);

                            iTween.MoveTo(Menu_Ravi.mee.SelectLevelTitle.gameObject, iTween.Hash("y", 5, "time", 0.5,
                                "delay", 0.6,
                                "easetype", iTween.EaseType.linear));    

                            iTween.MoveTo(GameObject.Find("WorldBackBtn"), iTween.Hash("y", -1.5, "time", 0.5,

                                "easetype", "linear"));

                            Menu_Ravi.mee.BackGroundSelLevel.gameObject.SetActive(true);
                            Menu_Ravi.levelSelectionDown();
                            Menu_Bramevo.LevelSelectionDown();
                            Bgset( count - 1);
                            // Same slots and delays as world 1, shifted to Level11–Level20.
                            iTween.MoveTo(GameObject.Find("Level11"), iTween.Hash("x", -0.07726877, "y", -0.2782763, "time", 0.8, "delay", 0.5, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level12"), iTween.Hash("x", 0.008986525, "y", -0.4617694, "time", 0.8, "delay", 0.6, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level13"), iTween.Hash("x", 0.11538, "y", -0.3980543, "time", 0.8, "delay", 0.7, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level14"), iTween.Hash("x", 0.1833675, "y", -0.5485641, "time", 0.8, "delay", 0.8, "isLocal", true));

                            iTween.MoveTo(GameObject.Find("Level15"), iTween.Hash("x", 0.329533, "y", -0.3986022, "time", 0.8, "delay", 0.5, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level16"), iTween.Hash("x", 0.4714841, "y", -0.2007071, "time", 0.8, "delay", 0.6, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level17"), iTween.Hash("x", 0.5301791, "y", -0.4575275, "time", 0.8, "delay", 0.7, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level18"), iTween.Hash("x", 0.6465914, "y", -0.4382365, "time", 0.8, "delay", 0.8, "isLocal", true));

                            iTween.MoveTo(GameObject.Find("Level19"), iTween.Hash("x", 0.6951156, "y", -0.6700739, "time", 0.8, "delay", 0.8, "isLocal", true));
                            iTween.MoveTo(GameObject.Find("Level20"), iTween.Hash("x", 0.8191216, "y", -0.605375, "time", 0.8, "delay", 0.8, "isLocal", true));

                            Menu.Mee.Checklocks();


                        }

                    }

                    // A hit on this money background opens the shop panel.
                    if (hit.transform.name == "MoneyBG1")
                    {
                        OnShopEnable();

                    }
                }
            }
	}
    #endregion

	/// <summary>
	/// Target of the delayed Invoke in Update; it ends the 0.5 s debounce window.
	/// </summary>
	void Makefalse()
	{
		Isclicked = false;
	}

	#region MenuBtnsFunctions

    /// <summary>
    /// Tests the tap position against GUITexture buttons found by name. Each found object must
    /// carry a guiTexture, or the access throws. The first chain is checked only while the main
    /// menu is active. The second chain is checked on every tap, independently, so a tap could
    /// match one button from each chain.
    /// </summary>
    void BtnClicks(Vector2 position)
    {
        // Option, play, user-level and daily-challenge buttons react only while the main menu is
        // shown.
        if (Menu_Ravi.InMenuActive)
        {
            // option btn ..............
            if (GameObject.Find("OptionBtn").guiTexture.HitTest(position) && !Isclicked)
            {
                // Press feedback: the scale tweens to a small negative value over 0.5 s, and a
                // second tween after 0.12 s returns it to zero.
                iTween.ScaleTo(GameObject.Find("OptionBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("OptionBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

                // Marks the options view as active before the menu page goes down and the settings
                // page comes up.
                Menu_Ravi.InOptionsActive = true;
                Menu_Bramevo.MenuPageDown();
                
                Menu_Bramevo.SettingsPageUp();
               
            }
            //  play lvl btns............
            else if (GameObject.Find("PlaylvlBtn").guiTexture.HitTest(position) && !Isclicked)
            {
                iTween.ScaleTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

                // Sets the world-selection screen state 0.5 s after the page transitions begin.
                Invoke("WorldState", 0.5f);
                Menu_Bramevo.MenuPageDown();

                Menu_Ravi.levelSelectionUp();
                print("play button...........");
                // Dims the Cube object to alpha 0.3 behind the level selection. Closing the daily
                // popup fades it back to 0.
                iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0.3,"time",0.5));

                iTween.MoveTo(GameObject.Find("backSelLevel"), iTween.Hash("y", 0.08, "time", 1,
                    "easetype", "linear"));

                iTween.MoveTo(GameObject.Find("nextSelLevel"), iTween.Hash("y", 0.45, "time", 1,
                    "easetype", "linear"));


                iTween.MoveTo(GameObject.Find("prevSelLevel"), iTween.Hash("y", 0.45, "time", 1,
                    "easetype", "linear"));
                // Hides the popup ad and the social button while the level selection is shown.
                QuaveVexManager.Instance.HidePopupAd();
                QuaveVexManager.Instance.HideGplus();
               
                
            }
            // user created !buton.....
            else if (GameObject.Find("UserlvlBtn").guiTexture.HitTest(position) && !Isclicked)
            {
                // The user-level and daily-challenge buttons only play the press animation.
                iTween.ScaleTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x", -0.005, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("UserlvlBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

            }
            else if (GameObject.Find("DialyChallengeBtn").guiTexture.HitTest(position) && !Isclicked)
            {
                iTween.ScaleTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x", -0.005, "y", -0.02, "time", 0.5));
                iTween.ScaleTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

            }

        }
		// Closing the daily challenge popup lowers that popup, brings the menu page back and
		// removes the Cube dimming.
		if(GameObject.Find("dailypopupclose").guiTexture.HitTest(position)&& !Isclicked)
		{
			iTween.ScaleTo(GameObject.Find("dailypopupclose"), iTween.Hash("x", -0.02,"y", -0.02, "time", 0.5));
			iTween.ScaleTo(GameObject.Find("dailypopupclose"), iTween.Hash("x", 0,"y", 0, "time", 0.5,"delay",0.12));
			
			Menu_Ravi.DailychallangeDown();            

			Menu_Bramevo.MenuPageUp2();
            iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0, "time", 0.5));
		}
		else if(GameObject.Find("DialychallengePlaylvlBtn").guiTexture.HitTest(position)&& !Isclicked)
		{
            iTween.ScaleTo(GameObject.Find("DialychallengePlaylvlBtn"), iTween.Hash("x", -0.02,"y", -0.02, "time", 0.5));
			iTween.ScaleTo(GameObject.Find("DialychallengePlaylvlBtn"), iTween.Hash("x", 0,"y", 0, "time", 0.5,"delay",0.12));

            print(" daily mode 1??");
         
            // Sets the shared daily-mode flag. Start checks this same flag.
            Menu.Isdialymode = true;

		}
        else if (GameObject.Find("UpgradeBtn").guiTexture.GetScreenRect().Contains(position)&& !Isclicked)
        {
            iTween.ScaleTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("UpgradeBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));
            print("upgrade button Make me false");
            // The upgrade background, character and bike are shown 0.5 s later, after the page
            // transition has started.
            Invoke("showCharAndBg", 0.5F);
            Menu_Ravi.upgradePageUp();
            Menu_Bramevo.MenuPageDown();
            // Hides the MoneyBG renderer while the upgrade page is open.
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
            QuaveVexManager.Instance.HidePopupAd();
            QuaveVexManager.Instance.HideGplus();
         
            
        }
        else if (GameObject.Find("SettingsBtn").guiTexture.GetScreenRect().Contains(position)&& !Isclicked)
        {
            iTween.ScaleTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("SettingsBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

            print("rr");
            // Settings and store set the world-selection screen state after 0.3 s and 0.35 s.
            Invoke("WorldState", 0.3F);
            Menu_Bramevo.MenuPageDown();
            Menu_Ravi.settingsPageUp();
            QuaveVexManager.Instance.HideGplus();
            QuaveVexManager.Instance.HidePopupAd();
        }
        else if (GameObject.Find("StoreBtn").guiTexture.GetScreenRect().Contains(position)&& !Isclicked)
        {
            iTween.ScaleTo(GameObject.Find("StoreBtn"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("StoreBtn"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

            print("ss");
            Invoke("WorldState", 0.35F);
            Menu_Bramevo.MenuPageDown();
        
            Menu_Ravi.storePageUp();
            QuaveVexManager.Instance.HideGplus();
            QuaveVexManager.Instance.HidePopupAd();
          
        }
        else if (GameObject.Find("DailyBonusButton").guiTexture.GetScreenRect().Contains(position)&& !Isclicked)
        {
            iTween.ScaleTo(GameObject.Find("DailyBonusButton"), iTween.Hash("x", -0.02, "y", -0.02, "time", 0.5));
            iTween.ScaleTo(GameObject.Find("DailyBonusButton"), iTween.Hash("x", 0, "y", 0, "time", 0.5, "delay", 0.12));

            Menu_Bramevo.MenuPageDown();
            // The panel is activated before its tween, so it is visible while it slides to its
            // local origin.
            _DailyBonus.SetActive(true);
            iTween.MoveTo(_DailyBonus, iTween.Hash("position", Vector3.zero, "time", 0.5f, "islocal", true));
        }
        else if (GameObject.Find("MoregamesBtn").guiTexture.GetScreenRect().Contains(position)&& !Isclicked)
        {
            // Only asks the ad manager to show more games; no menu page changes.
            QuaveVexManager.Instance.ShowMoreGames();
        }
    }


    /// <summary>
    /// Tells the game handler that the world-selection screen is current. It is called only through
    /// delayed Invoke calls.
    /// </summary>
    void WorldState()
    {
        gameHandler.instance._gameScreen = GameScreen.WorldSel;
    }

    /// <summary>
    /// Lowers the upgrade page and activates the shop. It refreshes the shop's buy costs before
    /// sliding it in over 0.5 s.
    /// </summary>
    public void OnShopEnable()
    {
        Menu_Ravi.upgradePageDown();
        _Shop.SetActive(true);
        _Shop.GetComponent<CoinPurchase>().SetBuyCosts();
        iTween.MoveTo(_Shop, iTween.Hash("position", Vector3.zero, "time", 0.5f, "islocal", true));
    }

    /// <summary>
    /// Refreshes the displayed cash first, then brings the upgrade page back and moves the shop off
    /// screen to local x -1500.
    /// </summary>
    public void OnShopDisable()
    {
        Menu.Mee.Checkcash();
		Menu_Ravi.upgradePageUp();
        iTween.MoveTo(_Shop, iTween.Hash("position", new Vector3(-1500f, 0f, 0f), "time", 0.5f, "islocal", true));
    }

    /// <summary>
    /// Delayed from the upgrade button so these three objects appear after the upgrade page starts
    /// moving.
    /// </summary>
    void showCharAndBg()
    {
        Menu_Ravi.mee.BackGroundUpgrade.gameObject.SetActive(true);
        Menu_Ravi.mee.upgradeCharacter.gameObject.SetActive(true);
        Menu_Ravi.mee.upgradeBike.gameObject.SetActive(true);
    }
	/// <summary>
	/// Raises only the background at index Number. For example, with three backgrounds and Number
	/// 1, Levelbg[1] moves to y 0.98 over 0.5 s while 0 and 2 drop to y -10 over 0.25 s. A Number
	/// outside the array matches no index, so every background goes down.
	/// </summary>
	void Bgset(int Number)
	{
		for(int a=0; a < Levelbg.Length;a++)
		{
			
			if( a == Number)
			{
				iTween.MoveTo(Levelbg[a], iTween.Hash("y", 0.98, "time", 0.5, "easetype", "Linear"));
				
			}
			else
			{
				iTween.MoveTo(Levelbg[a], iTween.Hash("y", -10, "time", 0.25, "easetype", "Linear"));
			}
		}
	}
	/// <summary>
	/// Sends every world background down to y -10, the same move Bgset makes for the unselected
	/// ones.
	/// </summary>
	public void Allbgsdown()
	{
		for(int a=0; a < Levelbg.Length;a++)
		{
			
			iTween.MoveTo(Levelbg[a], iTween.Hash("y", -10, "time", 0.25, "easetype", "Linear"));
		}
	}

	#endregion

}
