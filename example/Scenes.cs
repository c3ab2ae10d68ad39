/*
 * Builds every scene in code. Build clears destroyed entries from Made and picks a builder by
 * scene name, with any unknown name getting the level scene. New, Add, Gui, Box and the other
 * helpers all register what they create in Made, so Host.Named can find objects while they are
 * inactive. Each builder wires the created objects straight into the game scripts' public fields,
 * so the scripts find the same names and links they would in a scene file. Textures, clips and
 * sprites are blank and only carry names.
 */
using System.Collections.Generic;
using Prime31;
using UnityEngine;

/// <summary>
/// The scenes the scripts load, built in code with blank placeholder art. GUITextures sit in 0..1
/// screen coordinates (a page shows its controls inside 0..1 and parks them outside when hidden);
/// 3D controls are boxes in front of the main camera, or of the level's HUD camera.
/// </summary>
public static class Scenes
{
	/// <summary>Every object built here, so the host can find inactive ones by name.</summary>
	public static List<GameObject> Made = new List<GameObject>();

	public static void Build(string scene)
	{
		// Objects destroyed by a scene change compare equal to null and are dropped here, so Made
		// only grows by what still exists.
		Made.RemoveAll(g => g == null);
		// Any scene other than Start, Menu and Loading is treated as a level.
		if (scene == "Start") StartScene();
		else if (scene == "Menu") MenuScene();
		else if (scene == "Loading") LoadingScene();
		else LevelScene();
	}

	/// <summary>
	/// SetParent with false keeps the given coordinates local to the parent, so a child's world
	/// place is the parent's position plus its own.
	/// </summary>
	static GameObject New(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		g.transform.localPosition = new Vector3(x, y, z);
		Made.Add(g);
		return g;
	}

	/// <summary>
	/// Creates a new named object that carries just this component and returns the component.
	/// </summary>
	static T Add<T>(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null) where T : Component
	{
		return New(name, x, y, z, parent).AddComponent<T>();
	}

	static Texture2D Tex(string name, int w = 64, int h = 64) { return new Texture2D(w, h) { name = name }; }

	static Texture2D[] Texs(string name, int n)
	{
		Texture2D[] t = new Texture2D[n];
		// Names are numbered from 1, e.g. Texs("HelmetTex", 9) gives HelmetTex1 to HelmetTex9.
		for (int i = 0; i < n; i++) t[i] = Tex(name + (i + 1));
		return t;
	}

	static AudioClip[] Clips(string name, int n)
	{
		AudioClip[] c = new AudioClip[n];
		// Each clip has 44100 samples, one channel, at 44100 Hz, which is one second of sound.
		// Unlike Texs, names are numbered from 0.
		for (int i = 0; i < n; i++) c[i] = AudioClip.Create(name + i, 44100, 1, 44100, false);
		return c;
	}

	/// <summary>
	/// The sprite covers the whole 64 × 64 blank texture, pivoted at its centre.
	/// </summary>
	static Sprite Spr(string name) { return Sprite.Create(Tex(name), new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f)); }

	/// <summary>An 80 × 40 button: scale 0, so its rect is the pixelInset at position × screen.</summary>
	static GUITexture Gui(string name, float x, float y, GameObject parent = null)
	{
		// The x and y arguments are screen fractions. For example, (0.85, 0.05) on 1280 × 800
		// gives a rect at (1088, 40), while any position outside 0..1 leaves the button off
		// screen.
		GUITexture t = Add<GUITexture>(name, x, y, 0, parent);
		t.texture = Tex(name);
		t.pixelInset = new Rect(0, 0, 80, 40);
		t.transform.localScale = Vector3.zero;
		return t;
	}

	static GameObject Box(string name, float x, float y, float z, GameObject parent = null, float size = 1)
	{
		GameObject g = New(name, x, y, z, parent);
		g.AddComponent<BoxCollider>();
		// The scale is uniform; callers that need other proportions set localScale afterwards.
		g.transform.localScale = Vector3.one * size;
		return g;
	}

	static GameObject Trigger(string name, float x)
	{
		GameObject g = Box(name, x, 0, 0);
		// A trigger collider lets the host's trigger command, or a wheel passing through, raise
		// OnTriggerEnter without a collision.
		g.GetComponent<BoxCollider>().isTrigger = true;
		return g;
	}

	static GameObject Mesh(string name, float x, float y, float z, GameObject parent = null)
	{
		return Add<MeshRenderer>(name, x, y, z, parent).gameObject;
	}

	static TextMesh Text(string name, float x, float y, float z = 0, GameObject parent = null) { return Add<TextMesh>(name, x, y, z, parent); }

	static GameObject Hidden(GameObject g)
	{
		// Returns the same object so that it can be hidden and assigned in one expression.
		g.SetActive(false);
		return g;
	}

	static Camera MainCamera()
	{
		Camera c = Add<Camera>("Main Camera", 0, 1, -10);
		// Camera.main finds the camera by this tag, and Host.Point relies on it.
		c.tag = "MainCamera";
		// GUILayer is the component through which a camera draws GUITextures and GUITexts.
		c.gameObject.AddComponent<GUILayer>();
		return c;
	}

	/// <summary>The managers, kept by DontDestroyOnLoad; IntegerReadXML moves on to "Menu".</summary>
	static void StartScene()
	{
		// All the managers sit on this one object.
		GameObject g = New("QuaveVexManager");
		g.AddComponent<AdIDs>();
		g.AddComponent<QuaveVexManager>();
		g.AddComponent<IntegerInAppManager>();
		IntegerInApps apps = g.AddComponent<IntegerInApps>();
		// The key is copied when the scene is built, so later changes to AdIDs.GoogleIABKey do not
		// reach apps.key.
		apps.key = AdIDs.GoogleIABKey;
		string p = "com.velroto.bikeracing2018.";
		// The order matters: CoinPurchase reads allSkus[i + 4] for pack i, so the five coin skus
		// must stay at indices 4 to 8.
		apps.allSkus = new[] { p + "noads", p + "unlockalllevels", p + "unlockallbikes", p + "unlocklevelsandbikes",
			p + "coins25000", p + "coins50000", p + "coins100000", p + "coins150000", p + "coins200000" };
		g.AddComponent<NativePopUp>();
	}

	static void MenuScene()
	{
		MainCamera();
		Menusound sound = Add<Menusound>("Menusound");
		sound.gameObject.AddComponent<AudioSource>();
		sound.Clicklips = Clips("Click", 2);
		sound.Menusounds = Clips("MenuTune", 2);

		// The main menu page.
		Gui("PlaylvlBtn", 0.895f, 0.7f);
		// Main menu buttons sit inside 0..1, so they are on screen from the start.
		Gui("UpgradeBtn", 0.85f, 0.55f);
		Gui("SettingsBtn", 0.87f, 0.4f);
		Gui("StoreBtn", 0.89f, 0.3f);
		Gui("MoregamesBtn", 0.83f, 0.15f);
		Gui("DailyBonusButton", 0.09f, 0.5f);
		// y −1 puts these buttons below the screen; a tap on them reports them off screen.
		foreach (string n in new[] { "Upgradebtn1", "OptionBtn", "UserlvlBtn", "DialyChallengeBtn" }) Gui(n, 0.83f, -1);
		// At x 2, e.g. a rect x of 2560 on a 1280-wide screen, these buttons are parked right of
		// the screen, alongside the settings controls.
		foreach (string n in new[] { "AchivmentBtn", "LeaderboardBtn", "SetOptionBtn" }) Gui(n, 2, 0.38f);
		// All eight title meshes share one spot, 15 units in front of the main camera.
		foreach (string n in new[] { "TitleBike", "TitleRacing", "TitleLine", "TitleTyres", "TitleFlags", "TitleName", "Plane001", "blackSceen" })
			Mesh(n, 0, 4, 5);
		Add<GUIText>("Earnedcash", 0.45f, 0.95f);
		Mesh("MoneyBG", 0, 3.6f, -5);
		// The collider is flattened to 1 × 0.5 × 0.2 behind MoneyBG, so there is something to hit
		// there.
		Box("MoneyBG1", 0, 3.6f, -5).transform.localScale = new Vector3(1, 0.5f, 0.2f);
		// The background is kept for gameHandler, which gets the home and world materials for it.
		GameObject bg = Mesh("BG", 0, 1, 20);
		Mesh("Cube", 0, 1, 15);
		// Storetextset goes to Menu, and Storecashtext is built as its child further down.
		GameObject store = New("Storetextset", 6.651633f, 0.141973f, -5);
		TextMesh cost = Text("Cost", 3, -0.5f, -5);
		// Cost carries both a TextMesh and a GUIText, so either kind of access finds a text.
		cost.gameObject.AddComponent<GUIText>();

		// World selection: the world cubes ride on AllLevels, which is down at y -10 until shown.
		GameObject all = New("AllLevels", 0.5f, -10);
		// A cube's world place is AllLevels plus its parent: World1Cube_S starts at (0.5 − 3.2,
		// −10 − 8) = (−2.7, −18).
		Box("World1Cube_S", 0, 0, 0, New("World1CubeParent", -3.2f, -8, 0, all)).AddComponent<SpriteRenderer>();
		Box("World2Cube_S", 0, 0, 0, New("World2CubeParent", 1.5f, -9, 0, all)).AddComponent<SpriteRenderer>();
		// Worlds 3 to 5 have parents but no cube.
		New("World3CubeParent", 7.5f, -9, 0, all);
		New("World4CubeParent", 11.3f, -8.8f, 0, all);
		New("World5CubeParent", 18.5f, -8.8f, 0, all);
		Box("UnlockAllLevels", -0.5f, -12.2f, 0, all).transform.localScale = new Vector3(2, 1, 1);
		GameObject grid = New("LevelGrid", 0.1f, 1);
		// All 40 level buttons share one spot: world (0.5, 10), which gives a rect y of 8000 on an
		// 800-high screen, so they are off screen until LevelGrid moves.
		for (int i = 1; i <= 40; i++) Gui("Level" + i, 0.4f, 9, grid);
		Gui("backSelLevel", 0.05f, -0.5f);
		// next and prev stay parked at y −10, and the back button, background and dots sit just
		// below the screen.
		Gui("nextSelLevel", 0.93f, -10);
		Gui("prevSelLevel", 0.01f, -10);
		Gui("SelectLevelBg", 0, -1);
		GUITexture dots = Gui("dots1", 0.45f, -1);
		Box("WorldBackBtn", 0, -3, -5);

		// Settings page and daily bonus panel, parked off screen.
		Gui("PromoCode", 2, 0.5f);
		// These settings controls are parked at x 2 together with PromoCode.
		Gui("MoregamesBtnSettings", 2, 0.35f);
		Gui("backSettingsPage", 2, 0.9f);
		// The panel's children add −10 to their y, so dailypopupclose sits at world (0.9, −9.15)
		// until DailyBonus moves.
		GameObject daily = New("DailyBonus", 0, -10);
		Gui("dailypopupclose", 0.9f, 0.85f, daily);
		Gui("DialychallengePlaylvlBtn", 0.45f, 0.3f, daily);

		// The upgrade page, at x 2 until shown at 0. Each category's container holds three rows
		// of three; a row is on screen when the container is at its row's height.
		GameObject page = New("UpgradePage", 2);
		// At page x 2 the back button's world x is 2.05, off screen; at x 0 it is (0.05, 0.9),
		// which is (64, 720) on 1280 × 800.
		Gui("backUpgradePage", 0.05f, 0.9f, page);
		Gui("Buy", 0.65f, 0.1f, page);
		Gui("upgradePlay", 0.85f, 0.1f, page);
		Gui("CostBg", 0.65f, 0.2f, page);
		Gui("Bikedetails", 0.7f, 0.6f, page);
		// At 0.1 scale and z −9.5, the box sits half a unit in front of the main camera.
		Box("UnlockAllBikes", -0.3f, 0.827f, -9.5f, page, 0.1f);
		GameObject rows = New("Rows", -1.2f, 0.45f, 0, page);
		// The three arrays are parallel: index k gives one category's item name prefix, tab name
		// and pager suffix, spelled as they stand.
		string[] kinds = { "Bike", "Helmet", "Jacket", "Paint", "Pack" };
		string[] tabs = { "ChooseBike", "ChooseHelmat", "ChooseJacket", "ChoosePants", "ChoosePack" };
		string[] pagers = { "Bike", "Helmat", "Jacket", "Pant", "Packs" };
		// Item j goes in column j % 3 and row j / 3. For example, Bike5 (j 4) sits at local (0.2,
		// 0.4).
		float[] rowY = { 1.42f, 0.4f, -0.6f };
		GameObject[] ins = new GameObject[5], groups = new GameObject[5];
		GUITexture[] tab = new GUITexture[5];
		for (int k = 0; k < 5; k++)
		{
			tab[k] = Gui(tabs[k], 0.1f + 0.1f * k, 0.8f, page);
			// A container at y −1.42 lines row 0 (local y 1.42) up with the Rows height. Its x 5
			// parks the whole grid right of the screen.
			ins[k] = New("all" + kinds[k] + "sIn", 5, -1.42f, 0, rows);
			for (int j = 0; j < 9; j++) Gui(kinds[k] + (j + 1), 0.2f * (j % 3), rowY[j / 3], ins[k]);
			// Each category's pager buttons ride on their own group, at local y 0.1 and −0.1.
			groups[k] = New(kinds[k] + "sAndBtns", 5, 0, 0, rows);
			Gui("nextUpgrade" + pagers[k], 1.4f, 0.1f, groups[k]);
			Gui("prevUpgrade" + pagers[k], 1.4f, -0.1f, groups[k]);
		}
		// The rider object and the bike body are two units right of centre and five in front.
		Helmetchange rider = Add<Helmetchange>("Helmetobj", 2, 0, 5);
		rider.Helmet = Add<MeshRenderer>("HelmetMesh", 0, 0, 0, rider.gameObject);
		rider.Jersey = Add<MeshRenderer>("JerseyMesh", 0, 0, 0, rider.gameObject);
		rider.Pack = Add<MeshRenderer>("PackMesh", 0, 0, 0, rider.gameObject);
		rider.Paint = Add<MeshRenderer>("PaintMesh", 0, 0, 0, rider.gameObject);
		// Nine textures per kind match the nine items per category. Because item n takes texture
		// n−1, helmet 3 shows HelmetTex3.
		rider.Helmettextures = Texs("HelmetTex", 9);
		rider.Jerseytextures = Texs("JerseyTex", 9);
		rider.Packtextures = Texs("PackTex", 9);
		rider.Painttextures = Texs("PaintTex", 9);
		biketexturechange body = Add<biketexturechange>("BikeBody", 2, 0, 5);
		body.gameObject.AddComponent<MeshRenderer>();
		body.Biketextures = Texs("BikeTex", 9);

		// The coin shop, inactive and at x -1500 until OnShopEnable.
		CoinPurchase shop = Add<CoinPurchase>("Shop", -1500);
		// Packs and Prices are parallel, and index i is the sku at allSkus[i + 4].
		shop.Packs = new GUITexture[5];
		shop.Prices = new TextMesh[5];
		for (int i = 0; i < 5; i++)
		{
			// Pack i sits at x 0.1 + 0.14i, from 0.1 up to 0.66, but the shop's x −1500 keeps all
			// of them far off screen.
			shop.Packs[i] = Gui("CoinPack" + (i + 1), 0.1f + 0.14f * i, 0.25f, shop.gameObject);
			shop.Prices[i] = Text("CoinPrice" + (i + 1), 0.1f + 0.14f * i, 0.2f, 0, shop.gameObject);
		}
		shop.Close = Gui("ShopClose", 0.9f, 0.85f, shop.gameObject);
		// The shop is made inactive only after it has been filled, so CoinPurchase.Update does not
		// run until OnShopEnable.
		Hidden(shop.gameObject);

		// Popups: the rate panel stays parked (the rate prompt itself is native); the unlock
		// popups hide themselves in Start.
		GUIRatePopUP rate = Add<GUIRatePopUP>("RatePopUp");
		// The panel's children add (1, −1), e.g. Panel at world (1.3, −0.7), which is off screen.
		rate.RatePopup = New("RatePanel", 1, -1);
		rate.BlackPng = Gui("BlackPng", 0, 0, rate.RatePopup);
		rate.Panel = Gui("Panel", 0.3f, 0.3f, rate.RatePopup);
		rate.Btn_Rate = Gui("Btn_Rate", 0.4f, 0.45f, rate.RatePopup);
		rate.Btn_Cancel = Gui("Btn_Cancel", 0.52f, 0.45f, rate.RatePopup);
		UnlockLevelsScript levels = Add<UnlockLevelsScript>("UnlockLevels");
		levels.UnlockLevelsOK = Gui("UnlockLevelsOK", 0.4f, 0.2f, levels.gameObject);
		levels.UnlockLevelsNO = Gui("UnlockLevelsNO", 0.52f, 0.2f, levels.gameObject);
		UnlockBikesScript bikes = Add<UnlockBikesScript>("UnlockBikes");
		bikes.UnlockBikesOK = Gui("UnlockBikesOK", 0.4f, 0.2f, bikes.gameObject);
		bikes.UnlockBikesNO = Gui("UnlockBikesNO", 0.52f, 0.2f, bikes.gameObject);

		IntegerPopupAd ad = Add<IntegerPopupAd>("PopupAd", 0, 1, 5);
		// The icons start at −3 and 3, already on the sides that SetPositions keeps.
		ad.LeftIcon = Mesh("LeftIcon", -3, 0, 0, ad.gameObject);
		ad.RightIcon = Mesh("RightIcon", 3, 0, 0, ad.gameObject);

		GameObject m = New("Menu");
		// The AudioSource is on the same object as Menu, and Menu gets the menu clips below.
		m.AddComponent<AudioSource>();
		Menu menu = m.AddComponent<Menu>();
		menu.Clips = Clips("MenuClip", 2);
		menu.Storetextset = store;
		menu.Storecashtext = Text("Storecashtext", 0, 0, 0, store);
		menu.Cost = cost;
		MenuBtns btns = m.AddComponent<MenuBtns>();
		// Both level backgrounds are parked at y −10.
		btns.Levelbg = new[] { Gui("Level1bg", 0, -10).gameObject, Gui("Level2bg", 0, -10).gameObject };
		btns._DailyBonus = daily;
		btns._Shop = shop.gameObject;
		m.AddComponent<Menu_Bramevo>();
		Menu_Ravi ravi = m.AddComponent<Menu_Ravi>();
		// These are inactive empty objects, which the menu scripts can turn on.
		ravi.BackGroundSelLevel = Hidden(New("BackGroundSelLevel"));
		ravi.SelectLevelTitle = New("SelectLevelTitle", 0, 9.108254f);
		ravi.BackGroundUpgrade = Hidden(New("BackGroundUpgrade"));
		ravi.upgradeCharacter = Hidden(New("upgradeCharacter"));
		ravi.upgradeBike = Hidden(New("upgradeBike"));
		ravi.Upgraderestrict = Hidden(Gui("Upgraderestrict", 0.3f, 0.3f).gameObject);
		gameHandler screens = m.AddComponent<gameHandler>();
		screens.BG = bg;
		screens.HomePage = new Material("HomePage");
		screens.WorldPage = new Material("WorldPage");
		SelectLevelNew select = m.AddComponent<SelectLevelNew>();
		select.dots1 = dots;
		// The world textures sit just below the screen at y −1.
		select.Worldstex = new[] { Gui("World1Tex", 0.3f, -1).gameObject, Gui("World2Tex", 0.6f, -1).gameObject };
		m.AddComponent<SettingsPageNew>();
		UpgradePageNew up = m.AddComponent<UpgradePageNew>();
		// The arrays' index order, 0 bikes to 4 packs, is what maps each container, group and tab
		// onto its UpgradePageNew field.
		up.allBikesIn = ins[0];
		up.allHelmatsIn = ins[1];
		up.allJacketsIn = ins[2];
		up.allpantsIn = ins[3];
		up.allPacksIn = ins[4];
		up.BikesAndBtns = groups[0];
		up.HelmatsAndBtns = groups[1];
		up.JacketsAndBtns = groups[2];
		up.PantsAndBtns = groups[3];
		up.PacksAndBtns = groups[4];
		up.chooseBike = tab[0];
		up.ChooseHelmat = tab[1];
		up.chooseJacket = tab[2];
		up.choosePants = tab[3];
		up.choosePacks = tab[4];
	}

	/// <summary>The loading screen, with the log viewer that ReporterGUI draws.</summary>
	static void LoadingScene()
	{
		// A loading controller, a rotater with its background and text, and the log viewer.
		Add<loading>("Loading");
		loadRotater rotater = Add<loadRotater>("Loader");
		rotater.bg = Mesh("LoadingBg", 0, 0, 5);
		rotater.loadingTxt = Text("LoadingText", 0, -1);
		Add<Reporter>("Reporter").gameObject.AddComponent<ReporterGUI>();
	}

	/// <summary>
	/// Any level: the HUD's boxes sit in front of Uihitcontroller's own camera (at x 100), the
	/// level-complete screen in front of the main camera, the track props further along x.
	/// </summary>
	static void LevelScene()
	{
		// The main camera follows the bike, while the HUD camera stands apart at x 100 so that it
		// sees only the HUD boxes.
		MainCamera().gameObject.AddComponent<SmoothFollowCs>();
		Camera hud = Add<Camera>("HudCamera", 100, 1, -10);

		Motorcycle_Controller bike = Add<Motorcycle_Controller>("Bike", 50);
		bike.gameObject.AddComponent<Animator>();
		// Finishblast only counts colliders with these two wheel tags.
		Box("FrontWheel", 1, 0, 0, bike.gameObject).tag = "Frontwheel";
		bike.rearWheel = Box("RearWheel", -1, 0, 0, bike.gameObject);
		bike.rearWheel.tag = "Rearwheel";
		// The rear wheel is the bike part that has a Rigidbody, which the host's spin command
		// needs.
		bike.rearWheel.AddComponent<Rigidbody>().useGravity = false;
		Box("Body", 0, 1, 0, bike.gameObject).AddComponent<BodyTriggerCs>();
		Soundmanager sound = Add<Soundmanager>("Soundmanager");
		sound.gameObject.AddComponent<AudioSource>();
		sound.Clips = Clips("Game", 10);
		sound.Mutetex = Spr("Mute");
		sound.Unmutetex = Spr("Unmute");
		Add<Leveltarget>("Leveltarget").Level1help = New("Level1help", 0, 3);

		Uihitcontroller ui = Add<Uihitcontroller>("Uihitcontroller");
		ui.Cam = hud;
		GameObject set = New("Animset1");
		// The three stunt buttons share one spot at 0.6 scale, five units in front of the HUD
		// camera.
		for (int i = 1; i <= 3; i++) Box("Stuntbutton" + i, 102.8f, -1, -5, set, 0.6f);
		ui.Animsets = new[] { set };
		ui.Finishtexts = New("Finishtexts", -15, 3);
		ui.Finsihtextsary = new[] { Text("Finishtext1", 0, 0, 0, ui.Finishtexts).gameObject, Text("Finishtext2", 0, 0, 0, ui.Finishtexts).gameObject };
		ui.Stuntscoreobj = Text("Stuntscore", 10, 2).gameObject;
		// The HUD camera is at (100, 1, −10), so the pause buttons are 5 units in front of it;
		// Sound, for example, is at world (98.15, 1, −5).
		ui.Pausesetup = New("Pausesetup", 100, 1, -5);
		Box("Sound", -1.85f, 0, 0, ui.Pausesetup, 0.6f).AddComponent<SpriteRenderer>();
		Box("Continue", 0, 0, 0, ui.Pausesetup, 0.6f);
		Box("Home", 1.85f, 0, 0, ui.Pausesetup, 0.6f);
		Box("Replay", 0, -1.15f, 0, ui.Pausesetup, 0.6f);
		Box("Moregames", 0, 1.15f, 0, ui.Pausesetup, 0.6f);
		// These two boxes are unparented, near the top right of the HUD camera's view.
		ui.Pausebutton = Box("Pausebutton", 104.16f, 3.42f, -5, null, 0.5f);
		Box("Levelreplay", 103.2f, 3.42f, -5, null, 0.5f);
		ui.Targettextures = New("Targettextures", 100, 3, -5);
		Box("Help1", 0, 0, 0, ui.Targettextures, 0.5f);
		ui.Levelfailsetup = New("Levelfailsetup");
		GameObject controls = New("Controls");
		controls.AddComponent<Scalingbuttons>();
		// Accelerate is at (1088, 40) and Brake at (64, 40) on 1280 × 800.
		Gui("Accelerate", 0.85f, 0.05f, controls);
		Gui("Brake", 0.05f, 0.05f, controls);

		// Level complete, inactive until the finish line.
		GameObject end = New("NewLevelComplete");
		// The cheer is a one-second blank clip.
		end.AddComponent<AudioSource>().clip = AudioClip.Create("Cheer", 44100, 1, 44100, false);
		Levelcompletenew lc = end.AddComponent<Levelcompletenew>();
		lc.Bg = New("Bg", 0, 1, 2, end);
		lc.Title = New("Title", -20, 4.5f, 0, end);
		lc.Performace = New("Performace", 0, 4, 0, end);
		lc.Levelscore = New("Levelscore", -20, 3.8f, 0, end);
		lc.Flipscore = New("Flipscore", 0, 0, 0, end);
		lc.Timebonus = New("Timebonus", 0, 0, 0, end);
		lc.Totalscore = New("Totalscore", 0, 0, 0, end);
		lc.Btns = New("Btns", 0, 0, 0, end);
		// Home, Replay and Moregames share names with the pause boxes. Host.Named returns an
		// active one first, and otherwise the pause box, which was built first.
		lc.Home = Box("Home", -20, 2.5f, 0, lc.Btns);
		lc.Next = Box("Next", -20, 1, 0, lc.Btns);
		lc.Replay = Box("Replay", -20, -0.5f, 0, lc.Btns);
		lc.Moregames = Box("Moregames", 20, 2.5f, 0, lc.Btns);
		lc.Share = Box("Share", 20, 1, 0, lc.Btns);
		lc.FBLike = Box("FBLike", 20, -0.5f, 0, lc.Btns);
		lc.Sharewats = Box("Sharewats", 3, -2, 0, lc.Btns);
		lc.Snaps = Box("Snaps", 0, -2.5f, 0, lc.Btns);
		lc.Snaps.AddComponent<SpriteRenderer>();
		lc.Textgroup = New("Textgroup", 0, 0, 0, end);
		lc.Levelscoretxt = Text("Levelscoretxt", 10, 1.5f, 0, lc.Textgroup);
		lc.Flipscoertxt = Text("Flipscoertxt", 10, 0.8f, 0, lc.Textgroup);
		lc.Timebounstxt = Text("Timebounstxt", 10, 0.1f, 0, lc.Textgroup);
		lc.Totalscoretxt = Text("Totalscoretxt", 10, -0.8f, 0, lc.Textgroup);
		lc.LevelScor = New("LevelScor", -10, 1.5f, 0, lc.Textgroup);
		lc.Flipscoer = New("Flipscoer", -10, 0.8f, 0, lc.Textgroup);
		lc.Timebouns = New("Timebouns", -10, 0.1f, 0, lc.Textgroup);
		lc.Totalscor = New("Totalscor", -10, -0.8f, 0, lc.Textgroup);
		lc.Characters = New("Characters", 0, 0, 0, end);
		lc.Screenshotbg = Mesh("Screenshotbg", 0, 1, 3, end);
		lc.Screemshots = New("Screenshots", 30, 1, 1, end);
		// y 10 puts the screenshot back button above the level-complete group.
		lc.Screenback = Box("Screenshotback", 0, 10, 0, end);
		Swipe swipe = Add<Swipe>("Swipe", 0, 0, 0, end);
		swipe.Set = lc.Screemshots;
		// The two snaps are offsets inside the Screenshots set, which sits at x 30.
		swipe.Snap5 = New("Snap5", 16.5f, 0, 0, lc.Screemshots);
		swipe.Snap7 = New("Snap7", 32.5f, 0, 0, lc.Screemshots);
		lc.Swipeobj = Hidden(swipe.gameObject);
		lc.Snapbg = Mesh("Snapbg", 0, 1, 1, end);
		lc.Nextbg = Mesh("Nextbg", -5.91f, 1, 1, end);
		// The level-complete object is hidden only after all its children exist; they stay in
		// Made, so Named still finds them.
		Hidden(end);
		// The finish line is at x 90, 40 units past the bike's start at 50.
		Trigger("Finish", 90).AddComponent<Finishblast>().Levelcomplete = end;

		// Track props and helpers, one of each.
		Moveto move = Trigger("MoveTrigger", 60).AddComponent<Moveto>();
		move.Moveobj = New("MovePlatform", 60, -1);
		move.Moveaxis = "y";
		move.Movevalue = 3;
		move.Timetofinish = 1;
		Rotateto turn = Trigger("RotateTrigger", 62).AddComponent<Rotateto>();
		turn.Objecttorotate = New("RotatePlatform", 62, -1);
		turn.Rotateaxis = "z";
		turn.Rotatevalue = 90;
		turn.Iscollision = true;
		GameObject parts = New("TrackParts", 64, -1);
		New("TrackPart1", 0, 0, 0, parts);
		New("TrackPart2", 1, 0, 0, parts);
		// The track-rotating component is given TrackParts as its parent transform, and the two
		// track parts hang under it.
		Box("Rotatetrack", 64, 0, 0).AddComponent<Rotatetrack>().parent = parts.transform;
		Box("RotateThisTrack", 66, 0, 0).AddComponent<Rotatethistrack>();
		Add<RopeJarAnimScript>("RopeJar", 68, 3).axis = "z";
		Box("ResetBall", 70, 2, 0).AddComponent<Resetpos>();
		// This trigger shares x 70 with ResetBall.
		Trigger("Reset", 70);
		enablerigids blast = Trigger("Blast", 72).AddComponent<enablerigids>();
		GameObject pieces = New("BlastPieces", 72, 2);
		// Both pieces start with their colliders disabled, held by enablerigids as blastobj.
		for (int i = 1; i <= 2; i++) Box("Piece" + i, i, 0, 0, pieces).GetComponent<BoxCollider>().enabled = false;
		blast.blastobj = pieces.transform;
		blast.blasteffect = New("BlastEffect", 72, -5).transform;
		Add<createcubes>("Crate", 74, 5).gameObject.AddComponent<Rigidbody>();
		blinkit blink = Add<blinkit>("Blinker", 76, 3);
		blink.gameObject.AddComponent<MeshRenderer>();
		blink.speedtoblink = 0.5f;
		Add<Rotate>("Rotator", 78, 3);
		Trigger("CamTrigger", 80).AddComponent<came>().hero = bike.transform;
		Add<triggercheck>("Checkpoint", 82);

		GUIFixerNew fixer = Add<GUIFixerNew>("GUIFixer");
		fixer.GUIObj = New("FixRoot");
		// Under the GUIItils formula, a 256 × 128 texture fits to 256 × 128 on 1280 × 800 and to
		// 128 × 64 on 640 × 400.
		Gui("FixTex", 0.1f, 0.1f, fixer.GUIObj).texture = Tex("FixTex", 256, 128);
		// The FullScreen tag marks this texture as the one to span the screen.
		Gui("FixFull", 0, 0, fixer.GUIObj).tag = "FullScreen";
		fixer.MyGUITextures = new[] { Gui("FixTex2", 0.3f, 0.1f) };
		fixer.MyGUITextures[0].texture = Tex("FixTex2", 128, 64);
		fixer.Texts = new[] { Add<GUIText>("FixText", 0.5f, 0.5f) };
		fixer.FullScreenTex = new[] { Gui("FixFull2", 0.5f, 0.5f) };
		GameObject scaled = New("Texscale");
		scaled.AddComponent<Texscale>();
		// The two insets differ, so scaling can be checked on two sizes; with Guitexscale, for
		// example, 128 × 64 at 1280 wide becomes 256 × 128 at 2560.
		Gui("TexButton1", 0.2f, 0.9f, scaled).pixelInset = new Rect(0, 0, 128, 64);
		Gui("TexButton2", 0.3f, 0.9f, scaled).pixelInset = new Rect(0, 0, 64, 32);
		Add<Scalecontrols>("Scalecontrols");
		Gui("FitText", 0.6f, 0.9f, New("FitParent")).gameObject.AddComponent<fittext>();
		// These components get no fields set, only an object of their own.
		Add<TutorialCheck>("Tutorial");
		Add<checkController>("checkController");
		Add<camControlKran>("CamControl");
		Add<dummyClass>("dummy");
		Add<aa>("aa");
		Add<emailValidator>("emailValidator");
	}
}
