/*
 * Runs the main menu's level select and its shop for bikes, helmets, jerseys, packs and trousers,
 * keeping the unlock state and coin balance in PlayerPrefs. Start resets the static flags that
 * other scripts read, creates any missing PlayerPrefs keys in Checkgameenums, and then draws lock
 * states and the balance; the keys must exist before Checklocks and Checkcash index into them.
 * Each mouse press in Update goes to Click or clickcontrol, depending on whether the
 * upgrade-restrict panel is active. Those handlers store the selected item in checkstatusnumber,
 * Upgradename and Cost.text. A press on Buy then hands that item to Checkstatus, which spends the
 * coins, flips the item's character in its unlock string and redraws the menu.
 */
using UnityEngine;
using System.Xml.Serialization;
using System;
using System.Text;


public class Menu : MonoBehaviour {
	/// <summary>
	/// Prices are indexed by item number: the shown code reads only indexes 1 to 9, so index 0 is
	/// never charged. For example, Bike3 (j = 2 in clickcontrol) shows bikecost[3] = 25000.
	/// </summary>
	int[] helmetcost = new int[]{0,500,200,400,600,1000,1200,1500,2200,2800};
	int[] trousercost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] jacketcost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] bikecost = new int[]{0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	int[] packcost = new int[]{0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	GUIText Earnedcash;
	GUITexture Buy;
	/// <summary>
	/// The names without a "count" prefix (bikenumber, helmetcount, jerseycount, packcount,
	/// paintcount) hold the item being previewed and are set on any click. The "count"-prefixed
	/// fields further down change only when the item is owned or has just been bought.
	/// </summary>
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;

	/// <summary>
	/// Owned or selected item numbers, from 1 to 9. Start resets them to 1 and Checkstatus sets
	/// them after a purchase.
	/// </summary>
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;

	public static int skyboxnumber;

	public static int lvldistance;
	public GameObject Storetextset;
	public GameObject Explosionobj;
	public TextMesh Storecashtext;
	public TextMesh Cost;
	string Upgradename;
	bool islevels;
	bool isbike;
	bool ishelmet;
	bool ispack;
	bool isjersey;
	bool ispaint;
	bool inupgrade;
	int levelcount;
	int camview=1;
	/// <summary>
	/// Number of the locked item awaiting purchase. The Buy button acts only while this is above 1,
	/// and Checkstatus sets it back to 0 after a sale, so item 1 never goes through a purchase
	/// here.
	/// </summary>
	int checkstatusnumber=0;
	/// <summary>
	/// Set true by a successful purchase so a second Buy press cannot charge again. Every item
	/// click sets it back to false.
	/// </summary>
	bool ispurchased = false;
	public static bool Isdialymode=false;
	public static bool islevelcomplete=false;
	public static bool Iscreatenew = false;
	public static bool InCrateLvl = false;
	public static bool InDownloadLvl=false;
	public static bool Initial=true;
	public static bool Ismute = false;
	bool isfreecoins = false;
	bool isbuycoins=false;
	int costupgrade;
	/// <summary>
	/// Step counter for the Click flow: 0 waits for Bike2, 1 waits for Buy, and 2 allows
	/// upgradePlay to load the level.
	/// </summary>
	public int count;
	/// <summary>
	/// Static handle to the live menu, assigned in Awake so other scripts can reach it from their
	/// Start.
	/// </summary>
	public static Menu Mee;
	GameObject Bikebodyobj;
	public Animator Bikeanimation;
	public AudioClip[] Clips;
	public Texture2D Mutetex;
	public Texture2D Unmutetex;
	/// <summary>
	/// Static, so it keeps its value across scene loads. Start increments it and clickcontrol
	/// overwrites it with the chosen level; Click and clickcontrol then build the "LEVEL" + number
	/// name from it.
	/// </summary>
	public static int Levelnumber = 0;

	void Awake(){
		Mee=this;
		// A zero-time fade hides the cost background and bike details at once. The bike details
		// become visible again only when a bike button is clicked.
		iTween.FadeTo(GameObject.Find("CostBg"),iTween.Hash("alpha",0,"time",0));
		iTween.FadeTo(GameObject.Find("Bikedetails"),iTween.Hash("alpha",0,"time",0));

	}
	
	void Start () {

		 print("position of world1is:"+GameObject.Find("World1CubeParent").transform.position);

		// Clears level-complete, reset, save-position and mode flags held in statics of other
		// scripts, so that state from a previous play does not carry into the menu.
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted=false;
		Leveltarget.isreset=true;	
		triggercheck.savepos=Vector3.zero;
		InCrateLvl=false;
		InDownloadLvl=false;
		Isdialymode = false;

		skyboxnumber=-1;
		lvldistance=0;
		Iscreatenew = false;
		audio.Play();
		Time.timeScale=1f;
		Uihitcontroller.Showtargetcount=0;
		Uihitcontroller.Finalscore=Uihitcontroller.Stuntscore=Uihitcontroller.Addedscore=0;
		SmoothFollowCs.Skiponceclicked = false;
		levelcount=0;
		// Every preview and owned index starts at item 1, which is unlocked by default in the
		// "100000000" strings.
		bikenumber = 1;
		helmetcount = 1;
		jerseycount = 1;
		packcount = 1;
		paintcount = 1;
		countbike = 1;
		counthelmet = 1;
		countjersey = 1;
		countpack = 1;
		countpaint = 1;
		camview=1;

		Earnedcash = GameObject.Find("Earnedcash").guiText;
		Earnedcash.fontSize=Screen.width/30;
		Cost.text = string.Empty;
		Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		Buy = GameObject.Find("Buy").guiTexture;
		// The Buy button starts out showing the "Available" texture. The Buy handlers compare the
		// texture name with "BUY", so a purchase cannot start until a locked item is clicked and
		// the "Buy" texture is loaded.
		Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 

		// Checkgameenums has to run first: Checklocks indexes characters 0 to 8 of the unlock
		// strings and would fail on a missing key.
		Checkgameenums();
		Checklocks();
		Checkcash();
		SmoothFollowCs.Isintro=true;
		// Because Levelnumber is static, each menu start adds one while LevelsUnlocked is at most
		// 41. For example, a value of 3 becomes 4.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<=41)
		{	
			Levelnumber++;
			print("level number is assigined hear : "+Levelnumber);
		}
		Bikebodyobj = GameObject.Find("BikeBody");
		// Initial is static. When it is false, Clips[0] plays after 2.25 s and Changeclip switches
		// to Clips[1] at 5.5 s. When it is true, the switch happens at once.
		if(!Initial)
		{
		 audio.clip=Clips[0];
		 audio.PlayDelayed(2.25f);
		 Initial=true;
			Invoke("Changeclip",5.5f);
		}
		else
		{
			Changeclip();
		}




		print("got popup add--------------------------");
		print("333333333333333333333");
		QuaveVexManager.Instance.ShowPopupAd(GameState.MENU);
		QuaveVexManager.Instance.ShowAd(GameState.MENU);
		QuaveVexManager.Instance.ShowGplus();
		if(islevelcomplete)
		{
			QuaveVexManager.Instance.HidePopupAd();
		}
		// The "StartMenu" key marks that the event was sent, so the StartUnique analytics hit goes
		// out once per PlayerPrefs store.
		if(PlayerPrefs.GetInt("StartMenu",0) == 0){
			Analytics.gua.sendEventHit("StartUnique", "StartMenu", null, -1);
			
			PlayerPrefs.SetInt("StartMenu", 1);
			Debug.Log("done tracking for StartMenu=");
		}

	}
	/// <summary>
	/// Loops the second menu clip and tells Menusound to start its own menu audio.
	/// </summary>
	void Changeclip()
	{
		audio.clip=Clips[1];
		audio.Play();
		Menusound.Mee.Menus();
	}
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			// While the Upgraderestrict panel is active, clicks go to the restricted Click flow;
			// otherwise clickcontrol handles the full menu.
			if(Menu_Ravi.mee.Upgraderestrict.activeSelf==false)
				{
					clickcontrol(Input.mousePosition);
					
				}
				else
				{
					Click(Input.mousePosition);
				}
		}
	}
	/// <summary>
	/// Restricted flow. With count at 0, only Bike2 responds, and it is checked against character 1
	/// of the bike unlock string. After that the Buy branch runs only with count 1 and sets count
	/// to 2, and only then does upgradePlay load the level.
	/// </summary>
	void Click(Vector2 pos1)
	{
		if(count==0)
		{
			if(GameObject.Find("Bike2").guiTexture.GetScreenRect().Contains(pos1))
			{
				Upgradename = "Bike";
				ispurchased = false;
				string Bikesunlockedcheck = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Index 1 is the second character, matching Bike2. For example, "100000000" gives
				// '0', so the Buy path is taken with bikecost[2] = 500.
				char value = Bikesunlockedcheck[1];  //if ==0 not unlocked , ==1 unlocked
				bikenumber = (2);
				biketexturechange.isbikeclicked=true;
				if(value == '1')
				{
					countbike = 2;
					Cost.text = string.Empty;
					Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = 2;
					Cost.text = bikecost[2].ToString();
					Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 
					// A zero-time move places the cost label at y -0.55 at once, instead of
					// animating it there.
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.55,"time",0f,"easetype","Linear"));
				}
				count=1;
				iTween.MoveTo(GameObject.Find("Bike2"),iTween.Hash("z",0,"time",0.5f,"easetype","Linear"));
				iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("z",20,"time",0.5f,"easetype","Linear"));
				iTween.MoveTo(Menu_Ravi.mee.Upgraderestrict.gameObject,iTween.Hash("x",0.5,"y",0,"time",0.5f,"easetype","Linear"));
				return;
			}
		}
		if(GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos1) && checkstatusnumber>1 && ispurchased==false )        //checks if buy or available
		{
		if(GameObject.Find("Buy").guiTexture.texture.name == "BUY" && count==1)
		{
            count = 2;
			if(Cost.text != "NO CASH")
			{
			// When the label reads "NO CASH", costupgrade keeps the value parsed earlier. A second
			// press therefore retries with that previous cost.
			costupgrade = int.Parse(Cost.text);
			}
			if(costupgrade>0)
			{		
			Checkstatus(checkstatusnumber,costupgrade,Upgradename);
				    
			}
			iTween.MoveTo(Menu_Ravi.mee.Upgraderestrict.gameObject,iTween.Hash("x",0.7,"y",0,"time",0.5f,"easetype","Linear"));
			return;
		}
		}
		if(GameObject.Find("upgradePlay").guiTexture.GetScreenRect().Contains(pos1) && count == 2)
		{
			
			   print("came hear 222222222222222");
			   // Levelnumber here is whatever Start left it at, since this flow never picks a
			   // level.
			   loading.levelname = "LEVEL"+Levelnumber;
               Application.LoadLevel("Loading");
		}
	}
	/// <summary>
	/// Scans the level buttons 1 to 20 and then, for slots 1 to 9, the bike, helmet, jacket, pack
	/// and paint buttons. A hit fills in Upgradename, the preview index and either "Available"
	/// (owned) or the price and "Buy" (locked).
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		for(int i=1;i<21;i++)
		{
			if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos))
			{
				// Level i can be opened only when LevelsUnlocked is at least i. Clicks on locked
				// levels do nothing.
				if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i )
				{
					iTween.MoveTo(Menu_Ravi.mee.SelectLevelTitle.gameObject,iTween.Hash("y",9.108254,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear));
					MenuBtns.Mee.allLevelsDownNsr();
					print("this is level btn"+i);
					Levelnumber=i;
					Menu_Ravi.upgradePageUp();
					MenuBtns.Mee.Allbgsdown();
				}
					
			}
		}

		for(int j=0;j<9;j++)
		{
			if(GameObject.Find("Bike"+(j+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				Upgradename = "Bike";
				ispurchased = false;
				string Bikesunlockedcheck = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				// Slot j reads character j of the unlock string, so Bike1 maps to index 0. This
				// relies on the string having at least nine characters, which Checkgameenums
				// ensures.
				char value = Bikesunlockedcheck[j];  //if ==0 not unlocked , ==1 unlocked
				bikenumber = (j+1);
				biketexturechange.isbikeclicked=true;
				iTween.FadeTo(GameObject.Find("Bikedetails"),iTween.Hash("alpha",1,"time",0.0f));
				GameObject.Find("Bikedetails").guiTexture.texture=Resources.Load("Bikes/NewBikeDetails/Bike"+(j+1)+"details") as Texture2D;

				if(value == '1')
				{
					countbike = j+1;
					Cost.text = string.Empty;
					print("make Me false");
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
					 Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = (j+1);
					print("make Me true");
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=true;
					Cost.text = bikecost[j+1].ToString();
					Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 	
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.4787964,"time",0f,"easetype","Linear"));


				}
			}

			

			// This check sits inside the slot loop, so it is evaluated on each of the nine passes.
			// It is skipped while the bikes popup is showing, and the scene loads after a 0.2 s
			// Invoke.
			if(GameObject.Find("upgradePlay").guiTexture.GetScreenRect().Contains(pos) && !UnlockBikesScript.ShowingBikesPopup)
			{
				
				print("came hear 11111111111");
				loading.levelname = "LEVEL"+Levelnumber;
				Invoke("LoadLoadingScene",0.2f);
			}

			if(GameObject.Find("Helmet"+(j+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				helmetcount =(j+1);
				// Helmetchange previews the texture for the newly set helmetcount, so the preview
				// index has to be assigned before this call.
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename = "Helmet";
				ispurchased = false;
				print("times"+(j+1));
				string Helmetcheck = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char value = Helmetcheck[j];

				if(value == '1')
				{
					counthelmet = j+1;
					Cost.text = string.Empty;
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
					Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = (j+1);
					Cost.text = helmetcost[j+1].ToString();
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=true;
					 Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.4787964,"time",0f,"easetype","Linear"));
				}
			}
			if(GameObject.Find("Jacket"+(j+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				Upgradename = "Jersey";
				ispurchased = false;
				string Jerseyunlockedcheck = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char value = Jerseyunlockedcheck[j];
				jerseycount = (j+1);
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				if(value == '1')
				{
					countjersey = j+1;
					Cost.text = string.Empty;
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
					Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = (j+1);
					Cost.text = jacketcost[j+1].ToString();
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=true;
					 Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.4787964,"time",0f,"easetype","Linear"));
				}
			}
			if(GameObject.Find("Pack"+(j+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				print(""+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename = "Pack";
				ispurchased = false;
				string Packunlockcheck = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char value = Packunlockcheck[j];
				packcount = (j+1);
				// Packs share the bike selection index: a pack click also sets bikenumber, and an
				// owned pack sets countbike.
				bikenumber = packcount;
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				if(value == '1')
				{
					countpack = j+1;
					countbike=countpack;
					Cost.text = string.Empty;
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
					 Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = (j+1);
					Cost.text = packcost[j+1].ToString();
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=true;
					Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.4787964,"time",0f,"easetype","Linear"));
				}
			}
			if(GameObject.Find("Paint"+(j+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				// The Paint buttons use the "Trouser" upgrade name and the trouser unlock string
				// and prices, which is the name Checkstatus branches on.
				Upgradename = "Trouser";
				ispurchased = false;
				string Trouserunlockcheck = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char value = Trouserunlockcheck[j];
				paintcount = (j+1);
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				if(value == '1')
				{
					countpaint = j+1;
					Cost.text = string.Empty;
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
					Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				}
				else
				{
					checkstatusnumber = (j+1);
					Cost.text = trousercost[j+1].ToString();
					GameObject.Find("MoneyBG").gameObject.renderer.enabled=true;
					Buy.guiTexture.texture = Resources.Load("Buy") as Texture2D; 
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.4787964,"time",0f,"easetype","Linear"));
				}
			}
		}
			// Buy runs after the loop, so a single press both refreshes any selection under the
			// pointer and, if the pointer is on Buy, attempts the purchase.
			if(GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos) && checkstatusnumber>1 && ispurchased==false )        //checks if buy or available
			{
				if(GameObject.Find("Buy").guiTexture.texture.name == "BUY")
				{	
					if(Cost.text != "NO CASH")
					{
						costupgrade = int.Parse(Cost.text);
					}
					if(costupgrade>0)
					{				
						Checkstatus(checkstatusnumber,costupgrade,Upgradename);

					}
				}
			}
	}
	void Disablebikeanim()
	{
	}
	/// <summary>
	/// Spends upgradecost if the saved balance covers it. Upgradenumber is 1-based, so it writes
	/// '1' at index Upgradenumber - 1. For example, buying helmet 3 with 1000 coins turns
	/// "100000000" into "101000000" and leaves 800.
	/// </summary>
	void Checkstatus(int Upgradenumber,int upgradecost,string nameofupgrade)
	{
	  		// An equal balance is enough: 500 coins buys a 500-coin item and leaves 0.
	  		if(upgradecost <= PlayerPrefs.GetInt(gameEnum.Earnedcash))
			{
				  ispurchased = true;
				  print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
				  PlayerPrefs.SetInt(gameEnum.Earnedcash, PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost);
				  Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
				  // Keeps the coin text in Menu_Ravi in step with the value just saved.
				  Menu_Ravi.coinsformenu = Earnedcash.text;
				  // Only one of the branches below matches, using the Upgradename set by the click
				  // that showed the price.
				  if(nameofupgrade == "Bike")
				  {

				  	string Bikesunlockedstatus = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
					char[] Bikechange = Bikesunlockedstatus.ToCharArray();
					Bikechange[Upgradenumber-1] = '1';
					Bikesunlockedstatus = new string(Bikechange);
					PlayerPrefs.SetString(gameEnum.Bikesunlocked,Bikesunlockedstatus);
					countbike = Upgradenumber;
					biketexturechange.isbikeclicked=true;
					print("In bike");
				  }
				  if(nameofupgrade == "Helmet")
				  {

				  	string Helmetstatus = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
					char[] Helmetchange = Helmetstatus.ToCharArray();
					Helmetchange[Upgradenumber-1] = '1';
					Helmetstatus = new string(Helmetchange);
					PlayerPrefs.SetString(gameEnum.Helmetsunlocked,Helmetstatus);
					counthelmet = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<global::Helmetchange>().Changehelmettexture();
					print("In Helmet");
				  }
				  if(nameofupgrade == "Jersey")
				  {

				  	string Jerseystatus = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
					char[] Jerseychange = Jerseystatus.ToCharArray();
					Jerseychange[Upgradenumber-1] = '1';
					Jerseystatus = new string(Jerseychange);
					PlayerPrefs.SetString(gameEnum.Jerseyunlocked,Jerseystatus);
					countjersey = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
					print("In Jersey");
				  }
				  if(nameofupgrade == "Pack")
				  {

				  	string Packstatus = PlayerPrefs.GetString(gameEnum.Packsunlocked);
					char[] Packchange = Packstatus.ToCharArray();
					Packchange[Upgradenumber-1] = '1';
					Packstatus = new string(Packchange);
					PlayerPrefs.SetString(gameEnum.Packsunlocked,Packstatus);
					countpack = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
					print("In Pack");
				  }
				  if(nameofupgrade == "Trouser")
				  {

				  	string Trouserstatus = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
					char[] Trouserchange = Trouserstatus.ToCharArray();
					Trouserchange[Upgradenumber-1] = '1';
					Trouserstatus = new string(Trouserchange);
					PlayerPrefs.SetString(gameEnum.Trouserunlocked,Trouserstatus);
					countpaint = Upgradenumber;
					GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
					print(""+Trouserstatus+" "+Trouserstatus+"num "+Upgradenumber);
					print("In Trouser");
				  }
				  GameObject.Find("MoneyBG").gameObject.renderer.enabled=false;
				  Cost.text = string.Empty;
				  Buy.guiTexture.texture = Resources.Load("Available") as Texture2D; 
				  // Checklocks redraws the buttons so the new item fades to full alpha. Clearing
				  // checkstatusnumber then blocks Buy until another locked item is picked.
				  Checklocks();
				  checkstatusnumber = 0;
				  // In the restricted flow, Buy and upgradePlay trade depth so that upgradePlay is
				  // the one brought forward.
				  if(count == 2)
				  {
				 	 iTween.MoveTo(GameObject.Find("Buy"),iTween.Hash("z",0,"time",0.5f,"easetype","Linear"));
					 iTween.MoveTo(GameObject.Find("upgradePlay"),iTween.Hash("z",20,"time",0.5f,"easetype","Linear"));
				  }
			}
			else
			{
				print("wwwwwwwwwwwwwww");
				// Putting "NO CASH" in the label stops the parse on the next Buy press, and the
				// shop opens so more coins can be bought.
				Cost.text = "NO CASH";
				MenuBtns.Mee.OnShopEnable();
			}
		// The store balance text is refreshed after both a purchase and a refusal.
		Checkcash();
	}
	/// <summary>
	/// Writes a default for each missing key and never overwrites an existing one. The unlock
	/// strings start as nine characters with only item 1 unlocked.
	/// </summary>
	void Checkgameenums()
	{
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score, 0);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		// Each HasKey check inside this loop finds the key present after the first pass, so the
		// loop body writes at most once per key.
		for(int i=0;i<9;i++)
		{
		if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
		{
			
			PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
		{

			PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
		{
			PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
		{

				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
		{
			
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
		}
		}		
		
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			
			PlayerPrefs.SetInt(gameEnum.Earnedcash, 0);
		}
		if(!PlayerPrefs.HasKey(gameEnum.Likeus))
		{
			
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Share))
		{
			
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Download))
		{
			
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Booster))
		{
			
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Pro))
		{
			
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Super))
		{
			
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Mega))
		{
			
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
		}

	public void Restorestorepos()
	{
		// Slides the store text set to x 6.651633 over 0.5 s after a 0.15 s delay. Setstorepos
		// moves it back to x 1.519847 at the same y.
		iTween.MoveTo(Storetextset,iTween.Hash("x",6.651633,"y",0.141973,"time",0.5f,"delay",0.15f,"easetype","Linear"));
	}
	public void Setstorepos()
	{
		iTween.MoveTo(Storetextset,iTween.Hash("x",1.519847,"y",0.141973,"time",0.35f,"delay",0.15f,"easetype","Linear"));
	}
	public void Setstoremoreup()
	{
	}
	
	public void Checkcash()
	{
		// Prefixing string.Empty turns the saved integer balance into the label text.
		Storecashtext.text = string.Empty+PlayerPrefs.GetInt(gameEnum.Earnedcash);

	}
	

	/// <summary>
	/// Redraws level buttons 1 to 40 and the nine slots of each item row from PlayerPrefs. It is
	/// called at start and after every purchase.
	/// </summary>
	public void Checklocks()
	{
		for(int j=1;j<41;j++)
	{
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=j)
			{
				iTween.FadeTo(GameObject.Find("Level"+j).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
				GameObject.Find("Level"+j).guiTexture.texture=Resources.Load("Unlocks/Unlock_"+j) as Texture2D;
				print("levels locks Checkennnnnnnnnnnnnnnnnn");
				// Only the highest unlocked level pulses, by scaling to 0.01 and back in a
				// pingpong loop.
				if(j==PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
				{
					iTween.ScaleTo(GameObject.Find("Level"+j).gameObject,iTween.Hash("x",0.01f,"y",0.01f,"time",0.5f,"delay",0.1f,"easetype",iTween.EaseType.linear,"looptype","pingpong"));
				}
					
			}
		else
			{
				print("levels locks Checkeddddddddddddddddddddd");
				GameObject.Find("Level"+j).guiTexture.texture=Resources.Load("LevelLock") as Texture2D;
			}

	}	
		
	for(int i=0;i<9;i++)
	{
		
		string Bikesunlockedcheck = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
		string Helmetcheck = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
		string Packunlockcheck = PlayerPrefs.GetString(gameEnum.Packsunlocked);
		string Jerseyunlockedcheck = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
		string Trouserunlockcheck = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
		char value = Bikesunlockedcheck[i];  //if ==0 not unlocked , ==1 unlocked
		char value1 = Helmetcheck[i];
		char value2 = Packunlockcheck[i];
		char value3 = Jerseyunlockedcheck[i];
		char value4 = Trouserunlockcheck[i];

		// Locked items fade to 0.2 alpha and owned ones to 1. Locked bikes use a quicker 0.15 s
		// fade with no delay.
		if(value == '0')
		{
			iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",0.2f,"time",0.15f,"delay",0f,"easetype","easeOutExpo"));
		}
		else
		{
			iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		if(value1 == '0')
		{
			iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",0.2f,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		else
		{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		if(value2 == '0')
		{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",0.2f,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		else
		{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		if(value3 == '0')
		{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",0.2f,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		else
		{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		if(value4 == '0')
		{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",0.2f,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
		else
		{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
		}
	}
	}

	/// <summary>
	/// Called through Invoke so the 0.2 s delay passes before the Loading scene replaces this one.
	/// </summary>
	void LoadLoadingScene()
	{
		Application.LoadLevel("Loading");	
	}
}
