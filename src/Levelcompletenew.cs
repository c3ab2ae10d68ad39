/*
 * Runs the level-complete screen. On start it slides the panel pieces into place, counts the score
 * labels up, updates saved progress and cash, and queues popups and an ad. After that it turns
 * taps into button actions. Start reads the level's scores from shared static fields and then
 * clears them, so the next level begins at zero. Update raycasts on each mouse release and picks
 * an action by the name of the hit object. The screenshot view swaps the buttons for a swipeable
 * gallery, and on the first level a pulsing hint leads from the Snaps button to Next.
 */
using UnityEngine;


public class Levelcompletenew : MonoBehaviour {

	public GameObject Bg;
	public GameObject Title;
	public GameObject Performace;
	public GameObject Levelscore;
	public GameObject Flipscore;
	public GameObject Timebonus;
	public GameObject Totalscore;
	public GameObject Next;
	public GameObject Home;
	public GameObject Replay;
	public GameObject Moregames;
	public GameObject Share;
	public GameObject Sharewats;
	public GameObject Snaps;
	public GameObject Screemshots;
	public GameObject Btns;
	public GameObject Textgroup;
	public GameObject Screenshotbg;
	public GameObject Screenback;
	public GameObject Swipeobj;
	/// <summary>
	/// Set when the screenshot view opens while the first-level snap hint is still pending.
	/// </summary>
	bool Makeclickonnext;
	public GameObject Snapbg;
	public GameObject Nextbg;
	public GameObject Characters;
	public GameObject FBLike;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start clears it, and the Next button sets
	/// it only on the tap that first marks the snap hint as seen.
	/// </summary>
	public static bool Havtopurchase ;

	public TextMesh Levelscoretxt;
	public TextMesh Flipscoertxt;
	public TextMesh Timebounstxt;
	public TextMesh Totalscoretxt;
	public GameObject LevelScor;
	public GameObject Flipscoer;
	public GameObject Timebouns;
	public GameObject Totalscor;

	void Start()
	{
		Havtopurchase = false;
		Nextbg.SetActive(false);
		Snapbg.SetActive (false);
		
		// The snap hint shows only on level 1 while Snaphelp still reads "false". Snapbg is made
		// transparent at once and fades to 0.4 alpha after 5 seconds, and the Snaps button starts
		// pulsing at that same moment.
		if(PlayerPrefs.GetString(Leveltarget.Snaphelp)=="false" && Menu.Levelnumber == 1)
		{
			Snapbg.SetActive (true);
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype",iTween.EaseType.linear));
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0.4,"time",1,"delay",5,"easetype",iTween.EaseType.linear));
			
			Invoke("Snapmin",5);
		}
		
		
		Swipeobj.SetActive (false);
		// A zero-length tween hides the screenshot backdrop immediately; the Snaps branch of
		// Update later fades it in to 0.45.
		iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0,"time",0,"easetype",iTween.EaseType.linear));
		
		// Panel pieces slide in along x with staggered delays between 0.25 and 0.99 seconds, so
		// they arrive one after another.
		iTween.MoveTo(Title,iTween.Hash("x",0.0f,"time",0.5,"delay",0.25,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Levelscore,iTween.Hash("x",0.00343582f,"time",0.5,"delay",0.45,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Home,iTween.Hash("x",-4.64f,"time",0.5,"delay",0.75,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Next,iTween.Hash("x",-5.91f,"time",0.5,"delay",0.8,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Replay,iTween.Hash("x",-5.39f,"time",0.5,"delay",0.9,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Moregames,iTween.Hash("x",5.813771f,"time",0.5,"delay",0.99,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(FBLike,iTween.Hash("x",4.64f,"time",0.5,"delay",0.9,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Share,iTween.Hash("x",5.34f,"time",0.5,"delay",0.95,"easetype",iTween.EaseType.linear));
		
		// Each score label and its caption slide in together, sharing a delay of 0.55, 0.65, 0.75
		// or 0.85 seconds.
		iTween.MoveTo(Levelscoretxt.gameObject,iTween.Hash("x",1.14f,"time",0.5,"delay",0.55,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Flipscoertxt.gameObject,iTween.Hash("x",1.14f,"time",0.5,"delay",0.65,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Timebounstxt.gameObject,iTween.Hash("x",1.14f,"time",0.5,"delay",0.75,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Totalscoretxt.gameObject,iTween.Hash("x",0.25f,"time",0.5,"delay",0.85,"easetype",iTween.EaseType.linear));

		iTween.MoveTo(LevelScor.gameObject,iTween.Hash("x",-0.93f,"time",0.5,"delay",0.55,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Flipscoer.gameObject,iTween.Hash("x",-0.93f,"time",0.5,"delay",0.65,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Timebouns.gameObject,iTween.Hash("x",-0.93f,"time",0.5,"delay",0.75,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(Totalscor.gameObject,iTween.Hash("x",-0.4108563f,"time",0.5,"delay",0.85,"easetype",iTween.EaseType.linear));


		// Isintro set to true also makes Soundmanager.Start play its intro clip.
		SmoothFollowCs.Skiponceclicked=false;
		SmoothFollowCs.Isintro=true;

		Menu.islevelcomplete = true;
		// Unlocks one more level only when the finished level is at or past the unlocked count.
		// Finishing level 5 with 5 unlocked stores 6, while replaying level 3 with 5 unlocked
		// changes nothing.
		if(Menu.Levelnumber >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))

		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
		}

		// Rate prompt on every third level (3, 6, 9, ...) for as long as Is_RateDone reads
		// "false".
		if(PlayerPrefs.GetString("Is_RateDone")=="false" && Menu.Levelnumber%3 ==0)
		{
			NativePopUp.myScript.ShowRate_1();
		}

		// Share prompt only after levels 7, 14 and 20.
		if(Menu.Levelnumber==7 || Menu.Levelnumber == 14 || Menu.Levelnumber==20)
		{
			NativePopUp.myScript.ShowShare();
		}
		// The level score is fixed at 1000 here, and the time-bonus tween below also counts to a
		// fixed 1000.
		Uihitcontroller.Finalscore=1000;
		Levelscorevalue=Uihitcontroller.Finalscore;
		// Total is Leveltarget.Scoretoassign plus the flip score plus 1000. It has to be computed
		// before Finalscore is cleared at the end of Start.
		Totalscorevalue=Leveltarget.Scoretoassign+Motorcycle_Controller.score+Uihitcontroller.Finalscore;

		// Four count-up tweens, each 1 second long, start at 1, 2, 3 and 4 seconds, so each label
		// finishes as the next begins. Each tween sends its current value to a
		// tweenOnUpdateCallBack method on this object. The target values are stored in the hash
		// now, so clearing the statics later in Start does not change them.
		iTween.ValueTo(Levelscoretxt.gameObject,iTween.Hash("from",0,"to",Uihitcontroller.Finalscore,"time",1,"delay",1,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack1","easetype",iTween.EaseType.easeOutQuad));
		iTween.ValueTo(Flipscoertxt.gameObject,iTween.Hash("from",0,"to",Motorcycle_Controller.score,"time",1,"delay",2,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack2","easetype",iTween.EaseType.easeOutQuad));
		iTween.ValueTo(Timebounstxt.gameObject,iTween.Hash("from",0,"to",1000,"time",1,"delay",3,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack3","easetype",iTween.EaseType.easeOutQuad));
		iTween.ValueTo(Totalscoretxt.gameObject,iTween.Hash("from",0,"to",Totalscorevalue,"time",1,"delay",4,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack4","easetype",iTween.EaseType.easeOutQuad));
		GetComponent<AudioSource>().Play();
		// Called only after the scores have been read into the tweens and the total above.
		Uihitcontroller.Mee.Resetlevel();

		// Cash earned is a quarter of the total, rounded up. A total of 1650 gives 412.5, which is
		// stored as 413 and added to Earnedcash.
		score = Totalscorevalue/4f;
		scoretoassign = Mathf.CeilToInt(score);
		print("Score to assign" + scoretoassign);
		PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash)+scoretoassign);

		// Clears the shared score statics so the next level starts from zero; everything that
		// needs them has already been read.
		Uihitcontroller.Finalscore=0;
		Uihitcontroller.Stuntscore = 0;
		Uihitcontroller.Addedscore = 0;
		// The ads are requested 2 seconds after the screen opens.
		Invoke("showAdDelay", 2);
	}
	
	/// <summary>
	/// Asks the ad manager for both a popup ad and a regular ad for the level-complete state.
	/// </summary>
	void showAdDelay()
	{
		print("got popup add--------------------------");
		QuaveVexManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
		QuaveVexManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		
	}

	/// <summary>
	/// These are cached in Start so the screenshot view can show the final scores again after the
	/// shared statics are cleared.
	/// </summary>
	float score=0;
	int scoretoassign;
	float Levelscorevalue,Totalscorevalue;

	/// <summary>
	/// Tween callbacks truncate the float to an int, so 512.8 is shown as 512.
	/// </summary>
	void tweenOnUpdateCallBack1(float newValue)
	{
		Levelscoretxt.text = string.Empty+(int)newValue;
	}
	void tweenOnUpdateCallBack2(float newValue)
	{
		Flipscoertxt.text = string.Empty+(int)newValue;
	}
	void tweenOnUpdateCallBack3(float newValue)
	{
		Timebounstxt.text =string.Empty+(int)newValue;
	}
	void tweenOnUpdateCallBack4(float newValue)
	{
		Totalscoretxt.text = string.Empty+(int)newValue;
	}

	
	/// <summary>
	/// Reused by Update for each tap raycast.
	/// </summary>
	RaycastHit hit;
	Ray ray;

	void Update()
	{

		// Acts on button release. The ray reaches 100 units, and the hit object's name picks the
		// action, so the scene objects must keep these exact names.
		if(Input.GetMouseButtonUp(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray,out hit,100))
			{
				print("Hitting11111111111111111");
				
				if(hit.transform.name == "Home")
				{
					// Press feedback shrinks the button to 0.8 and brings it back to 1 after 0.12
					// s; the Menu scene loads 0.2 s after the tap.
					iTween.ScaleTo(GameObject.Find("Home"),iTween.Hash("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Home"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
					Invoke("LoadMenuScene",0.2f);
					
					// Leaving by Home also marks the snap hint as seen, so Start does not show it
					// again while the preference reads "true".
					if(PlayerPrefs.GetString(Leveltarget.Snaphelp)=="false")
					{
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");
					}
				}
				
				else if(hit.transform.name == "Next")
				{
					print("Hitting");

					// Next also returns to the Menu scene, but without a press animation.
					Invoke("LoadMenuScene",0.2f);
					
					if(PlayerPrefs.GetString(Leveltarget.Snaphelp)=="false")
					{
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");

						Havtopurchase =true;
					}
					
				}

				else if(hit.transform.name == "Replay")
				{
					iTween.ScaleTo(GameObject.Find("Replay"),iTween.Hash("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Replay"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
					loading.levelname = "Mylevel";
					Invoke("LoadLoadingScene",0.2f);
					
				}
				
				else if(hit.transform.name == "Snaps")
				{

					// The Snaps button responds only once Snapbg's material alpha is above 0.35.
					// On the hint path this happens during its delayed fade toward 0.4.
					if(Snapbg.transform.GetComponent<Renderer>().material.color.a >0.35f)
					{

						iTween.ScaleTo(GameObject.Find("Snaps"),iTween.Hash("x",0.9,"y",0.9,"time",0.5));
						iTween.ScaleTo(GameObject.Find("Snaps"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
						
						// Opens the screenshot view. Buttons, text and characters are hidden, and
						// after 0.5 s the gallery slides to x 0, its back button moves to y 3 and
						// the backdrop fades to 0.45.
						Swipeobj.SetActive(true);
						
						Btns.SetActive(false);
						Textgroup.SetActive(false);
						Characters.SetActive(false);
						
						iTween.MoveTo(Screemshots,iTween.Hash("x",0,"time",0.5,"easetype",iTween.EaseType.linear,"delay",0.5));
						
						iTween.MoveTo(Screenback,iTween.Hash("y",3,"time",0.5,"delay",0.5,"easetype",iTween.EaseType.linear));
						
						iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0.45,"time",0.5,"easetype",iTween.EaseType.linear,"delay",0.5));
						
						
						// While the hint is pending, the Snaps sprite drops to sorting order 0 and
						// the Nextbg overlay is shown.
						if(PlayerPrefs.GetString(Leveltarget.Snaphelp)=="false")
						{
							Makeclickonnext = true;

							Snaps.GetComponent<SpriteRenderer>().sortingOrder=0;
							Nextbg.SetActive(true);
							
						}
						
						// Writes the final values straight into the labels from the cached fields;
						// the flip score is read from the static again.
						Levelscoretxt.text=string.Empty+Levelscorevalue;
						Flipscoertxt.text=string.Empty+Motorcycle_Controller.score;
						Timebounstxt.text=string.Empty+1000;
						Totalscoretxt.text=string.Empty+Totalscorevalue;
					}
				}
				else if(hit.transform.name == "Screenshotback")
				{
					// Closing the view reverses the Snaps branch: the gallery slides off to x 30,
					// the back button jumps to y 10 and the backdrop fades out.
					iTween.ScaleTo(GameObject.Find("Screenshotback"),iTween.Hash("x",0.9,"y",0.9,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Screenshotback"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));

					Btns.SetActive(true);
					Textgroup.SetActive(true);

					Swipeobj.SetActive(false);
					
					Characters.SetActive(true);
					
					iTween.MoveTo(Screemshots,iTween.Hash("x",30,"time",0.35,"easetype",iTween.EaseType.linear));
					
					iTween.MoveTo(Screenback,iTween.Hash("y",10,"time",0.05,"delay",0,"easetype",iTween.EaseType.linear));
					
					iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0,"time",0.5,"easetype",iTween.EaseType.linear));

					// Snapbg can be active here only on the first-level hint path, and then the
					// hint moves from Snaps to Next. CancelInvoke stops every pending Invoke on
					// this script, including the Snaps pulse loop and the ad call if it has not
					// fired yet. Nextmax then starts the pulse on Next.
					if(Snapbg.activeSelf)
					{
						Characters.SetActive(false);
						Snapbg.SetActive (false);
						
						iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype",iTween.EaseType.linear));

						iTween.ColorTo(Nextbg,iTween.Hash("alpha",0.3,"time",1.5,"easetype",iTween.EaseType.linear));

						CancelInvoke();
						Nextmax();
					}
					
				}
				else if(hit.transform.name == "Share")
				{
					QuaveVexManager.Instance.Share();
				}
				else if(hit.transform.name == "Sharewats")
				{

				}
				else if(hit.transform.name == "Moregames")
				{
					QuaveVexManager.Instance.ShowMoreGames();
				}
				else if(hit.transform.name == "FBLike")
				{
					Application.OpenURL("https://www.facebook.com/ExampleStudioPage/");
				}
			}
		}
		
	}

	/// <summary>
	/// Snapmin and Snapmax call each other through Invoke every 0.5 s, so the Snaps button pulses
	/// between 0.8 and 1.1 scale until CancelInvoke stops them.
	/// </summary>
	void Snapmin()
	{
		iTween.ScaleTo(Snaps,iTween.Hash("x",0.8,"y",0.8,"time",0.5,"easetype",iTween.EaseType.linear));
		
		Invoke("Snapmax",0.5f);
	}
	
	void Snapmax()
	{
		iTween.ScaleTo(Snaps,iTween.Hash("x",1.1,"y",1.1,"time",0.5,"easetype",iTween.EaseType.linear));
		Invoke("Snapmin",0.5f);
	}

	/// <summary>
	/// The same loop for Next, pulsing between 0.75 and 1.15.
	/// </summary>
	void Nextmin()
	{
		iTween.ScaleTo(Next,iTween.Hash("x",0.75,"y",0.75,"time",0.5,"easetype",iTween.EaseType.linear));
		
		Invoke("Nextmax",0.5f);
	}
	
	void Nextmax()
	{
		iTween.ScaleTo(Next,iTween.Hash("x",1.15,"y",1.15,"time",0.5,"easetype",iTween.EaseType.linear));
		Invoke("Nextmin",0.5f);
	}

	/// <summary>
	/// Called through Invoke 0.2 s after a tap, once the press animation has started.
	/// </summary>
	void LoadMenuScene()
	{
		Application.LoadLevel("Menu");
	}
	
	void LoadLoadingScene()
	{
		Application.LoadLevel("Loading");
	}

}
