/*
 * Runs a tabbed menu screen with five item categories, each shown as a container that slides in
 * horizontally when its tab is chosen and pages vertically through three positions. Update polls
 * for a click and hands the screen position to BtnClicks, which hit-tests it against GUITexture
 * screen rects and starts iTween fade, move and scale animations for whatever was hit. The five
 * page counters are shared state that outlives tab switches, because choosing a tab only moves
 * containers on x. Start puts the first category in front, and the back and tab handlers schedule
 * MenuState and Resetbutton by string name through Invoke, so those method names must match the
 * strings.
 */
using System;
using UnityEngine;

/// <summary>
/// Every serialized reference below must be assigned in the Inspector: Start dereferences each
/// container, group and tab field on its first frame, so an unassigned one throws there and stops
/// the rest of Start.
/// </summary>
public class UpgradePageNew : MonoBehaviour
{
    /// <summary>
    /// Item container for the first category, moved on two axes. Local x is 1.42 while its tab is
    /// selected and 5 while it is parked, and local y is the page position driven by movingBikes.
    /// </summary>
    public GameObject allBikesIn;			
    /// <summary>
    /// These containers play the same role as allBikesIn for the other four categories, each paged
    /// by its own counter below.
    /// </summary>
    public GameObject allHelmatsIn;			
    public GameObject allJacketsIn;			
    public GameObject allpantsIn;		
    /// <summary>
    /// This container is paged by movingTotalPack and shown or parked by the choosePacks tab.
    /// </summary>
    public GameObject allPacksIn;		
    /// <summary>
    /// Current page of allBikesIn, kept between 1 and 3 by the next and prev handlers. Page 1 maps
    /// to local y -1.42, page 2 to -0.4 and page 3 to 0.6. Because the field is public, an
    /// Inspector value outside 1..3 is not corrected. For example, 0 becomes 1 on the first next
    /// press, and no move runs because only the values 2 and 3 trigger one.
    /// </summary>
    public int movingBikes=1;			
    /// <summary>
    /// These counters follow the same 1..3 rule and the same y mapping as movingBikes, each for its
    /// own container.
    /// </summary>
    public int movingHelmat=1;			
    public int movingJacket=1;			
    public int movingPant=1;			
    public int movingTotalPack=1;			
    /// <summary>
    /// Group for the bike tab, presumably holding the next and prev buttons shown with the bike
    /// container. It is moved to local x 0.65 when the bike tab is active and to x 5 otherwise.
    /// Unlike the item containers, it is never moved on y.
    /// </summary>
    public GameObject BikesAndBtns;			
    public GameObject HelmatsAndBtns;			
    public GameObject JacketsAndBtns;			
    public GameObject PantsAndBtns;			
    public GameObject PacksAndBtns;
    /// <summary>
    /// Tab buttons. Their screen rects are the hit areas for switching categories, and their alpha
    /// marks the selection: 1 for the chosen tab, 0.2 for the others.
    /// </summary>
    public GUITexture chooseBike;
    public GUITexture ChooseHelmat;
    public GUITexture chooseJacket; 
    public GUITexture choosePants;
    public GUITexture choosePacks;
    /// <summary>
    /// Sets up the first category as selected, using the same fade and move targets as the
    /// chooseBike branch of BtnClicks, except for the Bikedetails fade. Only local x is set here,
    /// so each container starts at whatever y it has in the scene until a next or prev press moves
    /// it.
    /// </summary>
    void Start ()
    {
        // The bike tab goes to full alpha and the other four dim to 0.2 over half a second.
        iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));	
        iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
        iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
        iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
        iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));

        // The bike container slides to the visible x of 1.42 after a 0.05 s delay. The other four
        // go to x 5, which is where every handler parks an unselected container.
        iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        
        // The bike button group comes in at x 0.65 and the other groups are parked at x 5,
        // matching the container layout above.
        iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
        iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));


    }

    /// <summary>
    /// Input is polled once per frame, and only the press frame of the left button (or a touch)
    /// counts. Clicks are ignored entirely while Menu_Ravi.mee.Upgraderestrict is active.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (Menu_Ravi.mee.Upgraderestrict.activeSelf == false)
            {
                // Input.mousePosition is in screen pixels, the same space GetScreenRect reports,
                // so BtnClicks can test containment directly. The conversion to Vector2 drops the
                // z component.
                BtnClicks(Input.mousePosition);
            }
        }
    }
    /// <summary>
    /// Each button check below is a separate if rather than an else-if, so every check runs on
    /// every click, and overlapping rects would fire more than one handler. Each button is found by
    /// name on every click. If GameObject.Find returns null because no active object has that name,
    /// reading guiTexture throws, and none of the later checks run for that click.
    /// </summary>
    void BtnClicks(Vector2 position)
    {
        // The && evaluates the Find and rect test first, so the back button object must exist even
        // while the bikes popup flag blocks the action. With ShowingBikesPopup true, the press on
        // this rect does nothing here, but the later checks still run.
        if(GameObject.Find("backUpgradePage").guiTexture.GetScreenRect().Contains(position) && UnlockBikesScript.ShowingBikesPopup == false)
        {
            // Bikedetails is faded out in 0.1 s, well before MenuState runs at 0.5 s.
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", .1));
            // This schedules MenuState on this component 0.5 s later by string name. Renaming
            // MenuState without changing this string gives no compile error, and the screen state
            // then never switches.
            Invoke("MenuState",0.5f);
            print("gggg");
            // These calls hand the transition to the other menu scripts: one page is brought up,
            // this page is taken down and a stored position is restored. They run immediately,
            // while the screen-state change waits for the Invoke.
            Menu_Bramevo.MenuPageUp();
            Menu_Ravi.upgradePageDown();
			Menu.Mee.Restorestorepos();
            
            // All nine items of every category get a scale target of -0.03 on x and y. The first
            // three in each set are staggered: item 1 takes 0.8 s from a 0.6 s delay, item 2 takes
            // 0.9 s from 0.8 s, and item 3 takes 1 s from 0.9 s, so Bike3 finishes at 1.9 s. Items
            // 4 to 9 take 0.5 s from 0.6 s and finish at 1.1 s. Each name must match an active
            // object, or the Find returns null.
            iTween.ScaleTo(GameObject.Find("Bike1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Bike3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 0.9));
            iTween.ScaleTo(GameObject.Find("Bike4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Bike9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));

            // The helmet set uses the same timings as the bikes. The helmet tab handler repeats
            // this set but gives item 3 a delay of 1 s instead of 0.9 s.
            iTween.ScaleTo(GameObject.Find("Helmet1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Helmet3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 0.9));
            iTween.ScaleTo(GameObject.Find("Helmet4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));

            iTween.ScaleTo(GameObject.Find("Jacket1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Jacket3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 0.9));
            iTween.ScaleTo(GameObject.Find("Jacket4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));

            iTween.ScaleTo(GameObject.Find("Pack1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Pack3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 0.9));
            iTween.ScaleTo(GameObject.Find("Pack4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));

            // The Paint set is also the one the choosePants handler scales, so these names, not
            // Pant names, must exist for that tab too.
            iTween.ScaleTo(GameObject.Find("Paint1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Paint3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 0.9));
            iTween.ScaleTo(GameObject.Find("Paint4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            print("got popup add--------------------------");
            // The ad request runs at the end of this click, 0.5 s before MenuState switches the
            // screen state to Menu.
            QuaveVexManager.Instance.ShowPopupAd (GameState.MENU);
        }

        // This check still runs on the same click if the back button was hit, because nothing
        // returns after the back branch.
        if (GameObject.Find("nextUpgradeBike").guiTexture.GetScreenRect().Contains(position))
        {
            // Press feedback: the button is scaled to (-0.01, 0.005) over 0.5 s, and a second
            // ScaleTo aims it at (-0.05, 0.01) after 0.12 s. The feedback plays even when the
            // counter is already at its limit and nothing pages.
            iTween.ScaleTo(GameObject.Find("nextUpgradeBike"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("nextUpgradeBike"), iTween.Hash("x", -0.05, "y", .01, "time", .5, "delay", 0.12));

            // The upper clamp: at page 3 a press changes nothing. Three presses from the default
            // of 1 go 1→2→3, and the third one is ignored.
            if (movingBikes < 3) 
            {
                movingBikes++;
                // The counter is checked after the increment, so the branch picks the page just
                // reached. Going from 1 to 2 moves the container to y -0.4, and from 2 to 3 moves
                // it to y 0.6. The steps are 1.02 and 1.0.
                if(movingBikes == 2)
                {

                    Debug.Log("Bike == 2");
                    // The move starts 0.3 s after the press and runs for 0.8 s, so a second press
                    // inside that window starts a new MoveTo on the same container before the
                    // first finishes.
                    iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingBikes == 3)
                {
                    Debug.Log("Bike == 3");
                    iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", .6, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print("this is nextSelLevel btn 1 : " + movingBikes);
            }
        }

        // Mirror of the next handler. The lower clamp at 1 keeps the counter from going to 0 or
        // below.
        if (GameObject.Find("prevUpgradeBike").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("prevUpgradeBike"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("prevUpgradeBike"), iTween.Hash("x", -0.05, "y", .01, "time", .5, "delay", 0.12));

            if (movingBikes > 1)
            {
                // The decrement happens before the branch, so the branch handles the page being
                // entered. From 3 the container moves to y -0.4, and from 2 it moves to y -1.42.
                movingBikes--;
				if(movingBikes == 1)
				{
                    Debug.Log("Bike == 1");
					// Page 1's y of -1.42 is set only from this path. Start never sets y, so
					// before the first prev press the page-1 position is whatever the scene gave
					// the container.
					iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -1.42, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal",true));
				}
               else if(movingBikes == 2)
                {
                    Debug.Log("Bike == 2");
                    iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));

                }
                print("this is prevSelLevel btn : " + movingBikes);
            }
        }

        // The helmet pager uses the same 1..3 clamp and y mapping as the bike pager, driving
        // allHelmatsIn with movingHelmat.
        if (GameObject.Find("nextUpgradeHelmat").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("nextUpgradeHelmat"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("nextUpgradeHelmat"), iTween.Hash("x", -0.05, "y", .01, "time", .5, "delay", 0.12));
            print("....................");
            if (movingHelmat < 3)
            {
                movingHelmat++;
                if(movingHelmat == 2)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingHelmat == 3)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", .6, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
            print ("this is nextSelLevel btn 1 : "+movingHelmat);
            }
        }
        

        if (GameObject.Find("prevUpgradeHelmat").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("prevUpgradeHelmat"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            // The second feedback scale here targets x -0.03, where the bike buttons use -0.05.
            // The helmet next button keeps -0.05, and the jacket, pant and pack buttons use -0.03.
            iTween.ScaleTo(GameObject.Find("prevUpgradeHelmat"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));

            if (movingHelmat > 1)
            {
                movingHelmat--;
                if(movingHelmat == 1)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -1.42, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingHelmat == 2)
                {
                    iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is prevSelLevel btn : "+movingHelmat);
            }
        }
        

        // The jacket pager drives allJacketsIn with movingJacket, using the same clamp and y
        // values as the bike pager.
        if (GameObject.Find("nextUpgradeJacket").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("nextUpgradeJacket"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("nextUpgradeJacket"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));
            print("....................");
            if (movingJacket < 3)
            {
                movingJacket++;
                if(movingJacket == 2)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingJacket == 3)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", .6, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is nextSelLevel btn 1 : "+movingJacket);
            }
        }
        

        if (GameObject.Find("prevUpgradeJacket").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("prevUpgradeJacket"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("prevUpgradeJacket"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));

            if (movingJacket > 1)
            {
                movingJacket--;
                if(movingJacket == 1)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -1.42, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingJacket == 2)
                {
                    iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is prevSelLevel btn : "+movingJacket);
            }
        }
        // The pants pager drives allpantsIn with movingPant, using the same clamp and y values as
        // the bike pager.
        if (GameObject.Find("nextUpgradePant").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("nextUpgradePant"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("nextUpgradePant"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));
            print("....................");
            if (movingPant < 3)
            {
                movingPant++;
                if(movingPant == 2)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingPant == 3)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", .6, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is nextSelLevel btn 1 : "+movingPant);
            }
        }
        

        if (GameObject.Find("prevUpgradePant").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("prevUpgradePant"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("prevUpgradePant"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));

            if (movingPant > 1)
            {
                movingPant--;
                if(movingPant == 1)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -1.42, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingPant == 2)
                {
                    iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is prevSelLevel btn : "+movingPant);
            }
        }
        // The pack pager drives allPacksIn with movingTotalPack, using the same clamp and y values
        // as the bike pager.
        if (GameObject.Find("nextUpgradePacks").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("nextUpgradePacks"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("nextUpgradePacks"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));
            print("....................");
            if (movingTotalPack < 3)
            {
                movingTotalPack++;
                if(movingTotalPack == 2)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingTotalPack == 3)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", .6, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is nextSelLevel btn 1 : "+movingTotalPack);
            }
        }
        

        if (GameObject.Find("prevUpgradePacks").guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("prevUpgradePacks"), iTween.Hash("x", -0.01, "y", .005, "time", .5));
            iTween.ScaleTo(GameObject.Find("prevUpgradePacks"), iTween.Hash("x", -0.03, "y", .01, "time", .5, "delay", 0.12));

            if (movingTotalPack > 1)
            {
                movingTotalPack--;
                if(movingTotalPack == 1)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -1.42, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                else if(movingTotalPack == 2)
                {
                    iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("y", -0.4, "time", .8f, "delay", 0.3, "easytype", "easeOutExpo", "islocal", true));
                }
                print ("this is prevSelLevel btn : "+movingTotalPack);
            }
        }

        // The hit test goes through the serialized chooseBike field, but the press animation below
        // looks up "ChooseBike" by name. Both must resolve, and they are separate lookups.
        if (chooseBike.guiTexture.GetScreenRect().Contains(position))
        {

            // Press feedback for a tab: the scale goes to 0 on x and y in 0.5 s, then a second
            // ScaleTo 0.12 s later targets (0.1, -0.03).
            iTween.ScaleTo(GameObject.Find("ChooseBike"), iTween.Hash("x", 0, "y", 0, "time", .5));
            iTween.ScaleTo(GameObject.Find("ChooseBike"), iTween.Hash("x", .1, "y", -0.03, "time", .5, "delay", 0.12));
            // This is the same alpha pattern as Start: the chosen tab goes to 1 and the rest dim
            // to 0.2. Each tab handler repeats the full set of five fades, so whichever tab was
            // lit before is dimmed.
            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            // Only the chosen category's button group comes to x 0.65, and the other four park at
            // x 5.
            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            // Only local x changes on a tab switch. Each container keeps its y and its counter, so
            // returning to a tab shows the page it was left on.
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            // Among the tab handlers, only this one fades Bikedetails back in, to alpha 1. This
            // handler also scales no items and schedules no Resetbutton, unlike the other four
            // tabs.
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 1, "time", .1));
            print("this is choose bike");
            // The cost label is cleared and the MoneyBG renderer hidden. That object needs a
            // renderer component, or this line throws.
            Menu.Mee.Cost.text=string.Empty;
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
        }

        // Helmet tab: the same fade and move pattern with the helmet container and group brought
        // forward, plus the helmet item scaling, the Bikedetails fade-out and a delayed
        // Resetbutton.
        if (ChooseHelmat.guiTexture.GetScreenRect().Contains(position))
        {
            iTween.ScaleTo(GameObject.Find("ChooseHelmat"), iTween.Hash("x", 0, "y", 0, "time", .5));
            iTween.ScaleTo(GameObject.Find("ChooseHelmat"), iTween.Hash("x", .1, "y", -0.03, "time", .5, "delay", 0.12));
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            // Item 3's delay is 1 s here, so it finishes at 2 s, against 1.9 s on the back button.
            iTween.ScaleTo(GameObject.Find("Helmet1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Helmet3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 1f));
            iTween.ScaleTo(GameObject.Find("Helmet4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Helmet9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            print("this is ChooseHelmat");
            Menu.Mee.Cost.text=string.Empty;
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
            // Bikedetails is faded out in 0.1 s. Only the bike tab or Start leaves it visible.
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", .1));
            // Resetbutton is scheduled 0.5 s out by string name. Repeated tab clicks queue one
            // call each, and every call writes the same texture and empty text.
            Invoke("Resetbutton",0.5f);
        }

        // Jacket tab: the same structure as the helmet tab, with allJacketsIn at x 1.42,
        // JacketsAndBtns at x 0.65 and the Jacket item set scaled.
        if (chooseJacket.guiTexture.GetScreenRect().Contains(position))
        {

            iTween.ScaleTo(GameObject.Find("ChooseJacket"), iTween.Hash("x", 0, "y", 0, "time", .5));
            iTween.ScaleTo(GameObject.Find("ChooseJacket"), iTween.Hash("x", .1, "y", -0.03, "time", .5, "delay", 0.12));
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.ScaleTo(GameObject.Find("Jacket1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Jacket3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 1f));
            iTween.ScaleTo(GameObject.Find("Jacket4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Jacket9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            print("this is chooseJacket");
            Menu.Mee.Cost.text=string.Empty;
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", .1));
            Invoke("Resetbutton",0.5f);
        }
        // Pants tab: it brings allpantsIn and PantsAndBtns forward, but the item set it scales is
        // the Paint-named objects.
        if (choosePants.guiTexture.GetScreenRect().Contains(position))
        {

            iTween.ScaleTo(GameObject.Find("ChoosePants"), iTween.Hash("x", 0, "y", 0, "time", .5));
            iTween.ScaleTo(GameObject.Find("ChoosePants"), iTween.Hash("x", .1, "y", -0.03, "time", .5, "delay", 0.12));
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.ScaleTo(GameObject.Find("Paint1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Paint3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 1f));
            iTween.ScaleTo(GameObject.Find("Paint4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Paint9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            print("this is choosePants");
            Menu.Mee.Cost.text=string.Empty;
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", .1));
            Invoke("Resetbutton",0.5f);
        }
        // Pack tab: the same structure as the other item tabs, driving allPacksIn and
        // PacksAndBtns.
        if (choosePacks.guiTexture.GetScreenRect().Contains(position))
        {

            // The tab's own object is looked up by the singular name "ChoosePack", while the field
            // is choosePacks.
            iTween.ScaleTo(GameObject.Find("ChoosePack"), iTween.Hash("x", 0, "y", 0, "time", .5));
            iTween.ScaleTo(GameObject.Find("ChoosePack"), iTween.Hash("x", .1, "y", -0.03, "time", .5, "delay", 0.12));
            iTween.MoveTo(allBikesIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allHelmatsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allJacketsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allpantsIn.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(allPacksIn.gameObject, iTween.Hash("x", 1.42, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            iTween.FadeTo(chooseBike.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(ChooseHelmat.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(chooseJacket.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePants.gameObject, iTween.Hash("alpha", .2, "time", .5f, "delay", 0, "easytype", "easeInExpo"));
            iTween.FadeTo(choosePacks.gameObject, iTween.Hash("alpha", 1, "time", .5f, "delay", 0, "easytype", "easeInExpo"));

            iTween.MoveTo(BikesAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(HelmatsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(JacketsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PantsAndBtns.gameObject, iTween.Hash("x", 5, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));
            iTween.MoveTo(PacksAndBtns.gameObject, iTween.Hash("x", .65, "time", .5f, "delay", .05, "easytype", "easeOutExpo", "islocal", true));

            // The Pack items get the helmet-tab timings, with item 3 at a 1 s delay and ending at
            // 2 s.
            iTween.ScaleTo(GameObject.Find("Pack1"), iTween.Hash("x", -0.03, "y", -0.03, "time", .8, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack2"), iTween.Hash("x", -0.03, "y", -0.03, "time", .9, "delay", 0.8));
            iTween.ScaleTo(GameObject.Find("Pack3"), iTween.Hash("x", -0.03, "y", -0.03, "time", 1f, "delay", 1f));
            iTween.ScaleTo(GameObject.Find("Pack4"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack5"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack6"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack7"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack8"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            iTween.ScaleTo(GameObject.Find("Pack9"), iTween.Hash("x", -0.03, "y", -0.03, "time", .5, "delay", 0.6));
            print("this is choosePacks");
            Menu.Mee.Cost.text=string.Empty;
            GameObject.Find("MoneyBG").gameObject.renderer.enabled = false;
            iTween.FadeTo(GameObject.Find("Bikedetails"), iTween.Hash("alpha", 0, "time", .1));
            Invoke("Resetbutton",0.5f);

        }

    }
    
    /// <summary>
    /// Called only through Invoke from the back button branch, 0.5 s after the press.
    /// </summary>
    void MenuState()
    {
        // This switches the shared game handler's screen state to Menu. gameHandler.instance must
        // be set by then, or this throws inside the invoked call.
        gameHandler.instance._gameScreen = GameScreen.Menu;
    }
    /// <summary>
    /// Called only through Invoke from the helmet, jacket, pants and pack tab handlers, 0.5 s after
    /// the tab click.
    /// </summary>
    void Resetbutton()
    {
        // Resources.Load returns null when no asset named "Available" sits in a Resources folder,
        // and the as cast gives null when the asset is not a Texture2D. Either way, the Buy
        // texture is set to null rather than left unchanged.
        GameObject.Find("Buy").guiTexture.texture = Resources.Load("Available") as Texture2D;
        // The "Cost" object's text is cleared a second time after the delay. Its guiText is
        // reached through a separate Find, which must resolve to an active object with a GUIText.
        GameObject.Find("Cost").guiText.text = string.Empty;
    }
}
