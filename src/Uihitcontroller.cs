/*
 * Runs the in-level overlay for a stunt bike level: clicks are raycast from Cam and dispatched by
 * the hit object's name to stunt, pause, replay, home, help, sound and more-games actions. Scores
 * live in statics, so they carry across scene reloads and are zeroed by hand on replay.
 * Increasescore starts per-frame scoring from rear-wheel spin in Update, Finishwheeling stops it,
 * and Showfinishtext adds a bonus and animates the total with iTween. Animsets holds one
 * stunt-button set per Setnumber, and only the three-slot Stuntbuttons row taken from the chosen
 * set is cycled by Shiftstunts.
 */
using UnityEngine;

public class Uihitcontroller : MonoBehaviour
{
	public int Setnumber=1;
	public Camera Cam;

	public GameObject[] Animsets;
	/// <summary>
	/// Filled in Awake from the children of the active set, so that set can supply at most three
	/// buttons.
	/// </summary>
	private GameObject[] Stuntbuttons=new GameObject[3];
	public static Uihitcontroller Mee;
	public int Animationnumber;
	public GameObject 	Finishtexts;
	public GameObject[] Finsihtextsary;
	[HideInInspector]
	public static float Stuntscore,Addedscore,Finalscore;
	public GameObject Stuntscoreobj;
	public GameObject Pausesetup;
	public GameObject Pausebutton;
	public GameObject Controls;
	public GameObject Captureobj,Stunticons;
	public GameObject Levelfailsetup;
	private bool Isincrease;
	public bool Showdown;
	public static int Showtargetcount;
	private Vector3 Vel;
	private float Checkvel;
	RaycastHit hit;
	private bool Isshowing;
	private int showbtn;
	[HideInInspector]
	public GameObject Targettextures,Targettext;
	
	// Use this for initialization
	void Awake ()
	{
		Mee=this;
		Disablesets();
		Stuntscoreobj.GetComponent<TextMesh>().text=""+Stuntscore;
		Isshowing=true;
		Pausesetup.SetActive(false);
		Levelfailsetup.SetActive(false);
		Controls=GameObject.Find("Controls");
		int number=0;

		// Setnumber is one-based, so Setnumber 1 reads Animsets[0].
		foreach(Transform child in Animsets[Setnumber-1].transform)
		{		
			Stuntbuttons[number]=child.gameObject;	
			number=number+1;
		}
		// showbtn starts at 0, so this first call shows button index 1.
		Shiftstunts();
	}
	void Start()
	{
		SmoothFollowCs.Skiponceclicked=false;
		SmoothFollowCs.Isintro=true;
		Menu.islevelcomplete=false;
		Mee.Resetlevel();
		// Showtargetcount is static, so the delayed call is scheduled only on the first load in a
		// session and not on reloads.
		if(Showtargetcount!=1)
		{
			print ("Existing");
			Invoke("Showtargettexture",4f);
			Showtargetcount=1;
		}
		Checkmute();
	}
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{	
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
         if(Physics.Raycast(ray,out hit, 100))
			{
				Clickcontrol(hit.transform.name);
				}
		}
				if(!Motorcycle_Controller.crash)
		{
		Vel =Motorcycle_Controller.Mee.rearWheel.GetComponent<Rigidbody>().angularVelocity;
		
		// Whole-number spin speed about z, with direction ignored: an angular velocity of -15.2
		// becomes 16, which passes the check below.
		Checkvel=	Mathf.Ceil(Mathf.Abs(Vel.z));
		
		// Adds 20 points on every frame the wheel spins fast enough, so the gain depends on frame
		// rate as well as spin time.
		if(Isincrease&&Checkvel>15)
		{
		Stuntscore=Stuntscore+20;
		Finalscore=Stuntscore;
		Stuntscoreobj.GetComponent<TextMesh>().text=""+Stuntscore;
		}
		}
	}
	
	void Clickcontrol(string Hitname)
	{
		// Names Stuntbutton1 to Stuntbutton10 map to Animationnumber 1 to 10, which later sets the
		// bonus in Showfinishtext.
		for(int i=1;i<=10;i++){	
				if(Hitname=="Stuntbutton"+i)
				{	
				Animationnumber=i;
				
				Motorcycle_Controller.Mee.EnableAnimation();
				Disabletext();
				Showcontrols();
					if(Leveltarget.Mee.Level1help.activeSelf)
					{
						Leveltarget.Mee.Level1help.SetActive(false);
					}
				}
		}
			
			// Pausing is ignored while already paused or after the finish has been reached.
			if(Hitname=="Pausebutton"&&Time.timeScale!=0&&!Finishblast.isfinished)
			{
					Pausesetup.SetActive(true);
					Pausebutton.SetActive(false);
					if(Time.timeScale!=0)
					{
						Time.timeScale=0;
					}
					Hidecontrolls();
			}
			else if(Hitname=="Continue")
			{
					Time.timeScale=1;
					Pausesetup.SetActive(false);
					Pausebutton.SetActive(true);
					Showcontrols();
			}
			else if(Hitname=="Replay")
			{
				Resetlevel();
				Time.timeScale=1;
				Application.LoadLevel(Application.loadedLevelName);
				// Scores are static and outlive the scene load, so they have to be cleared here.
				Finalscore=0;
				Stuntscore=0;
				Addedscore=0;
			}
			else if(Hitname=="Home")
			{
				print ("-----------------000000000000000");
				// Invoke runs on scaled time, so time has to be running again before scheduling it
				// or the menu load would never happen.
				Time.timeScale=1;
				Invoke("LoadMenuScene",.2f);
				if(PlayerPrefs.GetString(Leveltarget.Snaphelp)=="false")
					{
					PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");
					}
				
			}
			else if(Hitname=="Levelreplay")
			{
				// Zeroes the static scores before either reload path runs.
				Finalscore=Stuntscore=Addedscore=0;
				if(!Finishblast.isfinished)
				{
				Application.LoadLevel(Application.loadedLevelName);
				Time.timeScale=1;
					if(!Menu.Ismute)
					{
						AudioListener.volume=1;
					}
				}
				else
				{
				Resetlevel();
				Application.LoadLevel(Application.loadedLevelName);
				}
			}
			else if(Hitname=="Help1"||Hitname=="Help2"||Hitname=="Help3")
			{
			Hidetargettextures();
			}
			else if(Hitname=="Moregames")
			{
				QuaveVexManager.Instance.ShowMoreGames();
				
			}
			else if(Hitname=="Sound")
			{
				
				if(!Menu.Ismute)
				{
					Menu.Ismute=true;
					AudioListener.volume=0;
				}
				else
				{
					Menu.Ismute=false;
					AudioListener.volume=1;
				}
				Checkmute();
			}
	}
	void LoadMenuScene()
	{
		Application.LoadLevel("Menu");
	}
	void Checkmute()
	{
		if(Menu.Ismute)
		{
			// Shows the mute or unmute sprite on the pause panel's Sound child to match
			// Menu.Ismute.
			Pausesetup.transform.FindChild("Sound").GetComponent<SpriteRenderer>().sprite=Soundmanager.Mee.Mutetex;
		}
		else
		{
			Pausesetup.transform.FindChild("Sound").GetComponent<SpriteRenderer>().sprite=Soundmanager.Mee.Unmutetex;
		}
	}
	public void Enablesets()
	{
	for(int i=0;i<Animsets.Length;i++)
				{

				if(i==Setnumber-1)
				{
					Animsets[i].SetActive(true);
				}
				else
				{
					Animsets[i].SetActive(false);
				}
			}
	}
	public void Disablesets()
	{
		for(int i=0;i<Animsets.Length;i++)
				{
					Animsets[i].SetActive(false);
				}
	}
	
	
	public void Showfinishtext()
	{
		if(!Motorcycle_Controller.crash)
		{
		// A stunt picked with Stuntbutton3 and 140 accumulated points gives a bonus of 3000 and a
		// final score of 3140.
		Addedscore=Animationnumber*1000;
		Finalscore=Stuntscore+Addedscore;
		print ("Stunt score"+Stuntscore+" final score"+Finalscore);
		Enabletext();	
		// The first tween places the banner at x 10 with zero time, and the next slides it in to
		// 4.5 from there.
		iTween.MoveTo(Finishtexts,iTween.Hash( "x",10, "time",0f, "delay",0f, "easetype", "easeoutcubic" ));
		iTween.MoveTo(Finishtexts,iTween.Hash( "x",4.5, "time",.5f, "delay",0f, "easetype", "easeOutelastic" ));
		iTween.MoveTo(Finishtexts,iTween.Hash( "x",10, "time",.05f, "delay",2f, "easetype", "easeoutcubic" ));
		iTween.MoveTo(Finishtexts,iTween.Hash("x",-15, "time",0f, "delay", 3f, "easetype", "easeoutelastic"));
		
		iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",5.5,"time",.5f, "delay", 0f, "easetype", "easeOutelastic"));
		// Counts the shown score up from Stuntscore to Finalscore over 1.25 seconds through
		// tweenOnUpdateCallBack.
		iTween.ValueTo(gameObject,iTween.Hash("from",Stuntscore,"to",Finalscore,
		"time",1.25f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype", iTween.EaseType.easeOutQuad));
		Stuntscoreobj.GetComponent<TextMesh>().text="";
		iTween.MoveTo(Stuntscoreobj, iTween.Hash("x", -15,"time", 0.25f, "delay", 2f, "easetype", "easeoutcubic"));
		iTween.MoveTo(Stuntscoreobj, iTween.Hash("x", 10, "time", 0f, "delay",3f, "easetype", "easeInExpo"));			
		Invoke("Disabletext",3);
		
		Isshowing=true;
		// Each completed stunt adds one to the level's stunt count.
		Leveltarget.Stunttarget=Leveltarget.Stunttarget+1;
		}
	}
	public void Finishwheeling()
	{
		
		Enabletext();	
		iTween.MoveTo(Finishtexts,iTween.Hash("x",-6.5, "time",.5f, "delay",0f, "easetype", "easeOutelastic" ));
		iTween.MoveTo(Finishtexts,iTween.Hash("x",10, "time",0.25f, "delay",2f, "easetype", "easeoutcubic" ));
		iTween.MoveTo(Finishtexts,iTween.Hash("x",-15, "time",0f, "delay", 3f, "easetype", "easeInExpo"));
		iTween.MoveTo(Stuntscoreobj, iTween.Hash("x",-15, "time",0.25f, "delay", 2f, "easetype", "easeoutcubic"));
		iTween.MoveTo(Stuntscoreobj, iTween.Hash("x", 10, "time", 0f, "delay",3f, "easetype", "easeInExpo"));	
	
		Invoke("Disabletext",3);
		// Stops the per-frame spin scoring that Increasescore started.
		Isincrease=false;
		
	}
	public void Increasescore()
	{
		Isincrease=true;
		iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",-5.5,"time",.5f, "delay", 0f, "easetype", "easeOutelastic"));
		
	}
	void Enabletext()
	{
		// Random.Range with integers excludes the upper bound, so exactly one banner in the array
		// is picked.
		int Textnumber=Random.Range(0, Finsihtextsary.Length); 
	
		for(int i=0;i<Finsihtextsary.Length;i++)
			{
				
				if(Textnumber==i)
				{
				
				Finsihtextsary[i].SetActive(true);
				}
				else
				{
				Finsihtextsary[i].SetActive(false);
				}
			}
	}
	public void Disabletext()
	{
		Isshowing=false;
		// Cancels the pending three-second call so an earlier timer cannot hide a banner shown
		// later.
		CancelInvoke("Disabletext");
		for(int i=0;i<Finsihtextsary.Length;i++)
		{
		 Finsihtextsary[i].SetActive(false);
		}
		Stuntscoreobj.GetComponent<TextMesh>().text="";
		// Puts the score text back at x 10, the same x the finish tweens use.
		Stuntscoreobj.transform.position=new Vector3(10,Stuntscoreobj.transform.position.y,Stuntscoreobj.transform.position.z);
	}
	
	void tweenOnUpdateCallBack(float newValue)
	{
		Stuntscoreobj.GetComponent<TextMesh>().text=""+(int)newValue;
		// Runs on every tween step, so Stuntscore already holds the final value while the counter
		// is still climbing.
		Stuntscore=Finalscore;

	}
	public void Hidecontrolls()
	{
		Controls.SetActive(false);
		Disablesets();
	}
	
	public void Showcontrols()
	{
		
		
		Controls.SetActive(true);
		Enablesets();
	}
	public void HideBikecontrols()
	{
		Controls.SetActive(false);
		
	}
 public void Shiftstunts()
 {
	// Cycles the visible button index 1, 2, 0, 1, and so on.
	if(showbtn<2)
	{
		showbtn=showbtn+1;
		Shift(showbtn);

	}
	else
 	{
		showbtn=0;
	

		Shift(showbtn);
	}
 }
 void Shift(int Number)
 {
 
	for(int i=0;i<Stuntbuttons.Length;i++)
	{
		if(i==Number)
		{
			Stuntbuttons[i].SetActive(true);
		}
		else
		{
			Stuntbuttons[i].SetActive(false);
		}
	}
 }

	void Showtargettexture()
	{
	}
	void Hidetargettextures()
	{
		Targettextures.SetActive(false);
		// Closing a help panel also resumes time.
		Time.timeScale=1;
	}
	
	public void Resetlevel()
	{
		Leveltarget.Noofcrashes=0;
		Leveltarget.Stunttarget=0;
		Leveltarget.isreset=true;
		SmoothFollowCs.Isintro=true;
		SmoothFollowCs.Skiponceclicked=false;
		triggercheck.savepos=Vector3.zero;
	}

}
