/*
 * Drives the game from a fresh start through its Device base: Start takes optional pairs of
 * preference keys and values, and Run takes a pipe-separated script of taps, waits, sends, physics
 * events, swipes and key presses. Each test then checks scene names, stored preferences, positions
 * read through At, texts, and how often a line appeared in the captured output through Count.
 * Restart begins again with the stored preferences kept and the output counts cleared. The tests
 * use this to check what happens only on a first or second start.
 */
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>One test per job the game offers, run from the start on typed input.</summary>
public class Jobs : Device
{
	/// <summary>From the main menu (more than one level unlocked) into level 1.</summary>
	const string ToLevel = "tap UpgradeBtn|wait 1|tap upgradePlay|wait 3";
	/// <summary>
	/// Prefix of the calls the game makes into its Android web view class; appending an action and
	/// its arguments gives the exact text Count looks for, so a change to the class path or
	/// argument order breaks every check built on it.
	/// </summary>
	const string Web = "com.bribevia.moregames.webViewClass.CallStatic(";

	/// <summary>
	/// A first start must land on Menu with one level open and only the first item of each kind
	/// owned, and must send the unique start event once; after Restart that count is zero, so the
	/// event fires only on the first start.
	/// </summary>
	[Fact]
	public void StartToMenu()
	{
		Start();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("YOUR_ADMOB_INTERSTITIAL_ID", AdIDs.Admob_ID);
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Each unlock string holds one character per item, and the leading 1 is the item owned
		// from the start.
		foreach (string k in new[] { gameEnum.Bikesunlocked, gameEnum.Helmetsunlocked, gameEnum.Jerseyunlocked, gameEnum.Packsunlocked, gameEnum.Trouserunlocked })
			Assert.Equal("100000000", PlayerPrefs.GetString(k));
		Assert.Equal("0", Named("Earnedcash").guiText.text);
		Run("wait 1.5");
		Assert.Equal("Unlock_1", Named("Level1").guiTexture.texture.name);
		Assert.Equal("LevelLock", Named("Level2").guiTexture.texture.name);
		// Open bikes are drawn at full alpha and locked ones are dimmed to 0.2.
		Assert.Equal(1, Named("Bike1").guiTexture.color.a, 3);
		Assert.Equal(0.2f, Named("Bike2").guiTexture.color.a, 3);
		Assert.Equal("MenuClip1", Named("Menu").audio.clip.name);
		Assert.Equal(1, Count("AdMobAndroid.requestInterstital"));
		Assert.Equal(1, Count("GPlus.Show()"));
		Assert.Equal(1, Count("Analytics.sendEventHit(StartUnique, StartMenu"));
		Restart();
		Assert.Equal(0, Count("Analytics.sendEventHit(StartUnique, StartMenu"));
	}

	/// <summary>
	/// With two levels open the menu buttons act without the first-play restriction that
	/// GuidedFirstPurchase meets with one.
	/// </summary>
	[Fact]
	public void MainMenuButtons()
	{
		Start(gameEnum.LevelsUnlocked, 2);
		Run("tap SettingsBtn|wait 1.2");
		Assert.Equal(0.45f, At("PromoCode").x, 3);
		Run("tap backSettingsPage|wait 2.5");
		Assert.Equal(2, At("PromoCode").x, 3);
		// StoreBtn is tapped twice, yet its line is logged once.
		Run("tap StoreBtn|tap StoreBtn|wait 1");
		Assert.Equal(1, Count("ss"));
		Assert.Equal(0, At("UpgradePage").x, 3);
		Assert.Equal(1.519847f, At("Storetextset").x, 3);
		Run("tap backUpgradePage|wait 2.5|tap UpgradeBtn|wait 1");
		Assert.True(Named("upgradeCharacter").activeSelf);
		Run("tap backUpgradePage|wait 2.5|tap DailyBonusButton|wait 1");
		Assert.Equal(0, At("DailyBonus").y, 3);
		// The play tap moves the daily popup down to y -10, and the background changes from
		// HomePage to WorldPage between 0.2 and 0.6 seconds after it.
		Run("tap dailypopupclose|wait 1.5|tap PlaylvlBtn|wait 0.2");
		Assert.Equal(-10, At("DailyBonus").y, 3);
		Assert.Equal("HomePage", Named("BG").renderer.material.name);
		Run("wait 0.4");
		Assert.Equal("WorldPage", Named("BG").renderer.material.name);
	}

	[Fact]
	public void WorldSelection()
	{
		Start();
		// Entering world 1 slides the level grid into view with Level1 near the top left; going
		// back moves the grid to y 9 and the world cube to y 1.2.
		Run("tap PlaylvlBtn|wait 1|tap World1Cube_S|wait 2");
		Assert.Equal(-0.07726877f, At("Level1").x, 3);
		Assert.Equal(-0.2782763f, At("Level1").y, 3);
		Assert.Equal(-0.605375f, At("Level10").y, 3);
		Assert.Equal("LevelLock", Named("Level2").guiTexture.texture.name);
		Run("tap WorldBackBtn|wait 1.5");
		Assert.Equal(9, At("Level1").y, 3);
		Assert.Equal(1.2f, Named("World1Cube_S").transform.position.y, 3);
		Run("tap backSelLevel|wait 1");
		Assert.Equal("HomePage", Named("BG").renderer.material.name);
		// Opening the world page a second time logs the play line again, making two, and the play
		// button is scaled to zero while the page shows.
		Run("wait 1.5|tap PlaylvlBtn|wait 1");
		Assert.Equal(2, Count("play button"));
		Assert.Equal(0, Named("PlaylvlBtn").transform.localScale.x, 3);
	}

	[Fact]
	public void LevelPick()
	{
		// Level3 is locked with two open, so tapping it keeps Levelnumber at 1 and leaves the
		// upgrade page at x 2; the open Level2 sets Levelnumber to 2 and brings the page to x 0.
		Start(gameEnum.LevelsUnlocked, 2);
		Run("tap PlaylvlBtn|wait 1|tap World1Cube_S|wait 2|tap Level3|wait 1");
		Assert.Equal(1, Menu.Levelnumber);
		Assert.Equal(2, At("UpgradePage").x, 3);
		Run("tap Level2|wait 1");
		Assert.Equal(2, Menu.Levelnumber);
		Assert.Equal(0, At("UpgradePage").x, 3);
	}

	[Fact]
	public void UpgradePage()
	{
		// The helmet tab is shown at full alpha and the bike tab dimmed, and the helmet list moves
		// to x 1.42 while the bike list waits off to the side at x 5.
		Start(gameEnum.LevelsUnlocked, 2);
		Run("tap UpgradeBtn|wait 1|tap ChooseHelmat|wait 1");
		Assert.Equal(1, Named("ChooseHelmat").guiTexture.color.a, 3);
		Assert.Equal(0.2f, Named("ChooseBike").guiTexture.color.a, 3);
		Assert.Equal(1.42f, At("allHelmetsIn").x, 3);
		Assert.Equal(5, At("allBikesIn").x, 3);
		Run("tap nextUpgradeHelmat|wait 1.2|tap nextUpgradeHelmat|wait 1.2");
		Assert.Equal(0.6f, At("allHelmetsIn").y, 3);
		Run("tap nextUpgradeHelmat|wait 1.2|tap prevUpgradeHelmat|wait 1.2");
		Assert.Equal(-0.4f, At("allHelmetsIn").y, 3);
		Run("tap prevUpgradeHelmat|wait 1.2|tap prevUpgradeHelmat|wait 1.2|tap nextUpgradeHelmat|wait 1.2");
		Assert.Equal(-0.4f, At("allHelmetsIn").y, 3);
		Run("tap backUpgradePage|wait 2.5|tap SettingsBtn");
		Assert.Equal(2, At("UpgradePage").x, 3);
		Assert.Equal(1, Count("rr"));
	}

	[Fact]
	public void ShopPurchase()
	{
		// With 500 cash, Helmet2 costs 200, so buying leaves 300, sets the second character of the
		// helmet string and puts its texture on the mesh. Helmet3 then costs more than the 300
		// left, so Buy shows NO CASH, keeps the cash and opens the Shop at x 0; closing it moves
		// the shop to -1500.
		Start(gameEnum.LevelsUnlocked, 2, gameEnum.Earnedcash, 500);
		Run("tap UpgradeBtn|wait 1|tap ChooseHelmat|wait 1|tap Helmet2");
		Assert.Equal("200", Text("Cost"));
		Assert.Equal("BUY", Named("Buy").guiTexture.texture.name);
		Run("tap Buy");
		Assert.Equal("300", Named("Earnedcash").guiText.text);
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal("HelmetTex2", Named("HelmetMesh").renderer.material.mainTexture.name);
		Run("tap Helmet3|tap Buy|wait 1");
		Assert.Equal("NO CASH", Text("Cost"));
		Assert.Equal(300, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal(0, At("Shop").x, 3);
		Assert.Equal("$0.99", Text("CoinPrice1"));
		Run("tap ShopClose|wait 1");
		Assert.Equal(-1500, At("Shop").x, 3);
		Assert.Equal(0, At("UpgradePage").x, 3);
	}

	[Fact]
	public void GuidedFirstPurchase()
	{
		// With one level open and 20000 cash, backing out and pressing play keeps the Menu scene
		// and shows Upgraderestrict, so a bike must be bought first; Bike2 costs 15000, leaving
		// 5000, after which play loads LEVEL1.
		Start(gameEnum.Earnedcash, 20000);
		Run("tap UpgradeBtn|wait 1|tap backUpgradePage|tap upgradePlay|wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Named("Upgraderestrict").activeSelf);
		Assert.Equal(0, At("UpgradePage").x, 3);
		Run("tap Bike2|tap Buy|wait 0.6|tap upgradePlay|wait 2.7");
		Assert.Equal(5000, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal("LEVEL1", Application.loadedLevelName);
	}

	[Fact]
	public void PlayLoadsLevel()
	{
		// The loading text gains a dot over time: two dots at 1.1 seconds, three at 1.6, and the
		// level is loaded by 3.6.
		Start(gameEnum.LevelsUnlocked, 3);
		Run("tap UpgradeBtn|wait 1|tap upgradePlay|wait 1.1");
		Assert.Equal("Loading..", Text("LoadingText"));
		Run("wait 0.5");
		Assert.Equal("Loading...", Text("LoadingText"));
		Run("wait 2");
		Assert.Equal("LEVEL1", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsPromoCode()
	{
		// The served config gets a PromoCode element before its closing tag, and Start points the
		// XML link at it. A wrong code only shows the incorrect toast. The right code opens 21
		// levels. Sending it again in lower case is reported as already used, so the match ignores
		// case.
		Config("promo.xml", "</game>", "<PromoCode>SPRING21</PromoCode></game>");
		Start(AdIDs.XML_LINK, Url("promo.xml"));
		Run("tap SettingsBtn|wait 1.2|tap PromoCode|send QuaveVexManager PromoCallBack WRONG");
		Assert.Equal(1, Count(Web + "showPromo, Bike Stunts, QuaveVexManager, PromoCallBack"));
		Assert.Equal(1, Count(Web + "showToastMessage, PromoCode is incorrect..)"));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Run("send QuaveVexManager PromoCallBack SPRING21");
		Assert.Equal(1, Count(Web + "showToastMessage, PromoCode is correct..)"));
		Assert.Equal(21, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Run("send QuaveVexManager PromoCallBack spring21");
		Assert.Equal(1, Count(Web + "showToastMessage, PromoCode used already)"));
	}

	[Fact]
	public void LevelHud()
	{
		Start(gameEnum.LevelsUnlocked, 3);
		// Increasescore followed by a rear wheel spin of 16 degrees on z gives a stunt score of
		// 60.
		Run(ToLevel + "|send Uihitcontroller Increasescore|spin RearWheel 0 0 16|wait 0.1");
		Assert.Equal("60", Text("Stuntscore"));
		Run("spin RearWheel 0 0 15|wait 0.1|spin RearWheel 0 0 16|send Uihitcontroller Finishwheeling|wait 0.1");
		Assert.Equal("60", Text("Stuntscore"));
		Run("tap Stuntbutton2|wait 3");
		Assert.Equal("Stunt2", Named("Bike").GetComponent<Animator>().state);
		Assert.Equal("2060", Text("Stuntscore")); // Stuntscore 60 + stunt 2 × 1000
		// Pausing sets the time scale to 0 and Sound mutes the listener; Continue restores scale
		// 1.
		Run("tap Pausebutton|tap Sound");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Mute", Named("Sound").GetComponent<SpriteRenderer>().sprite.name);
		Run("tap Continue");
		Assert.Equal(1, Time.timeScale);
		// Replay reloads LEVEL1, the second load, and pausing again shows Pausesetup; Levelreplay
		// makes the third load and resets the score to 0.
		Run("tap Pausebutton|tap Replay|wait 0.5|tap Pausebutton");
		Assert.Equal(2, Count("Loaded scene LEVEL1"));
		Assert.True(Named("Pausesetup").activeSelf);
		Run("tap Continue|send Uihitcontroller Increasescore|spin RearWheel 0 0 16|wait 0.1|spin RearWheel 0 0 0|tap Levelreplay|wait 0.5");
		Assert.Equal(3, Count("Loaded scene LEVEL1"));
		Assert.Equal("0", Text("Stuntscore"));
		Run("tap Pausebutton|tap Home|wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	/// <summary>Also the unlocking rule and the earnings' rounding up.</summary>
	[Theory]
	[InlineData(3, 4, 1)]
	[InlineData(1, 3, 0)]
	public void LevelComplete(int level, int unlocked, int ratePrompts)
	{
		// Both cases start with three levels open. Finishing level 3, the highest open one, raises
		// the count to 4 and asks once for a rating, while replaying level 1 leaves it at 3. The
		// assigned 1001 plus the fixed 1000 level score gives the 2001 total.
		Start(gameEnum.LevelsUnlocked, 3);
		Run("tap PlaylvlBtn|wait 1.5|tap World1Cube_S|wait 2|tap Level" + level + "|wait 1|tap upgradePlay|wait 3");
		Leveltarget.Scoretoassign = 1001;
		Run("trigger Finish FrontWheel|wait 1.9");
		Assert.Equal(unlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(501, PlayerPrefs.GetInt(gameEnum.Earnedcash)); // ceil((1001 + 1000) / 4)
		Assert.Equal(ratePrompts, Count(Web + "showRatePopup"));
		// The interstitial is held back at 1.9 seconds and shown once by 5.1.
		Assert.Equal(0, Count("AdMobAndroid.displayInterstital()"));
		Run("wait 3.2");
		Assert.Equal(1, Count("AdMobAndroid.displayInterstital()"));
		Assert.Equal("1000", Text("Levelscoretxt"));
		Assert.Equal("2001", Text("Totalscoretxt"));
		// Replay passes through the Loading scene and lands in Mylevel two seconds later.
		Run("tap Replay|wait 0.5");
		Assert.Equal("Loading", Application.loadedLevelName);
		Run("wait 2");
		Assert.Equal("Mylevel", Application.loadedLevelName);
	}

	/// <summary>Also the swipe's page limits.</summary>
	[Fact]
	public void ScreenshotSwipe()
	{
		// Each swipe moves 40 pixels left or right between press and release, then lets the pages
		// settle for a second.
		const string left = "|press 640 400|drag 600 400|release 600 400|wait 1", right = "|press 600 400|drag 640 400|release 640 400|wait 1";
		Start(gameEnum.LevelsUnlocked, 3);
		Run(ToLevel);
		Leveltarget.Scoretoassign = 1001;
		// Swipe stays hidden right after the finish; Snaps opens the pages after 7 seconds.
		Run("trigger Finish FrontWheel|tap Snaps");
		Assert.False(Named("Swipe").activeSelf);
		// The first left swipe stays at x 0 and each later one moves a page, to -16.5 then -32.5,
		// where further lefts stop; right swipes step back and stop at 0.
		Run("wait 7|tap Snaps|wait 0.5" + left);
		Assert.Equal(0, At("Screenshots").x, 3);
		Run(left);
		Assert.Equal(-16.5f, At("Screenshots").x, 3);
		Run(left + left);
		Assert.Equal(-32.5f, At("Screenshots").x, 3);
		Run(right);
		Assert.Equal(-16.5f, At("Screenshots").x, 3);
		Run(right + right);
		Assert.Equal(0, At("Screenshots").x, 3);
		// Going back moves the screenshots aside to x 30 and shows Btns again with the scores
		// unchanged; going Home stores Snaphelp as true.
		Run("tap Screenshotback|wait 1");
		Assert.Equal(30, At("Screenshots").x, 3);
		Assert.True(Named("Btns").activeSelf);
		Assert.Equal("1000", Text("Levelscoretxt"));
		Assert.Equal("2001", Text("Totalscoretxt"));
		Run("tap Home|wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal("true", PlayerPrefs.GetString(Leveltarget.Snaphelp));
	}

	/// <summary>Also the prompt on every second start.</summary>
	[Fact]
	public void RatePrompt()
	{
		// The first start shows no prompt within 3 seconds; the second shows it between 2.4 and
		// 2.6 seconds.
		Start(gameEnum.LevelsUnlocked, 3);
		Run("wait 3");
		Assert.Equal(0, Count(Web + "showRatePopup"));
		Restart();
		Run("wait 2.4");
		Assert.Equal(0, Count(Web + "showRatePopup"));
		Run("wait 0.2");
		Assert.Equal(1, Count(Web + "showRatePopup"));
		// The press at x 1985.6 dismisses the prompt, fading BlackPng to zero and keeping
		// Is_RateDone false.
		Run("press 1985.6 -420|release 1985.6 -420|wait 0.6");
		Assert.Equal(0, Named("BlackPng").guiTexture.color.a, 3);
		Assert.Equal("false", PlayerPrefs.GetString("Is_RateDone"));
		// The press at 1832 opens the store page and stores true, so the fourth start, which would
		// again fall on the every-second rule, shows nothing.
		Run("press 1832 -420|release 1832 -420");
		Assert.Equal(1, Count("OpenURL https://market.android.com/details?id=com.velroto.bikeracing2018"));
		Assert.Equal("true", PlayerPrefs.GetString("Is_RateDone"));
		Restart();
		Restart();
		Run("wait 3");
		Assert.Equal(0, Count(Web + "showRatePopup"));
	}

	[Fact]
	public void UnlockPopups()
	{
		// One visit into world 1 and back.
		const string world = "|tap World1Cube_S|wait 2|tap WorldBackBtn|wait 1.5";
		Start(gameEnum.LevelsUnlocked, 3);
		// Two round trips leave the unlock-levels popup hidden; the third, followed by
		// backSelLevel, shows it, and the back line is not logged while it is up.
		Run("tap PlaylvlBtn|wait 1" + world + world);
		Assert.False(Named("UnlockLevels").activeSelf);
		Run(world + "|tap backSelLevel");
		Assert.True(Named("UnlockLevels").activeSelf);
		Assert.Equal(0, Count("this is back btn"));
		// After NO, two more trips keep the popup hidden; after a third, OK requests the
		// unlock-all product, which was not marked paid, so the levels stay at 3.
		Run("tap UnlockLevelsNO|wait 0.5" + world + world);
		Assert.False(Named("UnlockLevels").activeSelf);
		Run(world + "|tap UnlockLevelsOK");
		Assert.Equal(1, Count("GoogleIAB.purchaseProduct(com.velroto.bikeracing2018.unlockalllevels)"));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.False(Named("UnlockLevels").activeSelf);
		Run("tap backSelLevel|wait 2.5|tap UpgradeBtn|wait 1");
		Assert.Equal(1, Count("this is back btn"));
		// ShowPopup is called directly; while the bikes popup is up, backUpgradePage leaves the
		// page at x 0, and only after NO does back move it to x 2.
		UnlockBikesScript.mee.ShowPopup();
		Run("tap backUpgradePage|wait 1");
		Assert.Equal(0, At("UpgradePage").x, 3);
		Run("tap UnlockBikesNO|tap backUpgradePage|wait 1");
		Assert.False(Named("UnlockBikes").activeSelf);
		Assert.Equal(2, At("UpgradePage").x, 3);
	}

	[Fact]
	public void InAppPurchases()
	{
		// Two products are marked paid before the taps: one opens all 21 levels and the coin pack
		// adds 25000 to the starting 100; CoinPack1 is not paid, so the total stays 25100.
		Start(gameEnum.Earnedcash, 100);
		GoogleIAB.markPaid(IntegerInApps.Instance.allSkus[1]);
		GoogleIAB.markPaid(IntegerInApps.Instance.allSkus[4]);
		Run("tap PlaylvlBtn|wait 1.5|tap UnlockAllLevels|wait 0.5|tap MoneyBG1|wait 1|tap CoinPack2|tap CoinPack1");
		Assert.Equal(21, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(25100, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal(1, Count("consumePurchaseSucceededEvent: com.velroto.bikeracing2018.coins25000"));
	}

	/// <summary>Also ShowAd's NoAds and delay.</summary>
	[Fact]
	public void AdsManager()
	{
		// A plain start shows GPlus once, hides it once and sends no StartGame event.
		Start();
		Assert.Equal(1, Count("GPlus.Hide()"));
		Assert.Equal(0, Count("Analytics.sendEventHit(StartUnique, StartGame"));
		Assert.Equal(0, Count("AdMobAndroid.displayInterstital()"));
		// Two LEVEL_FAIL calls in a row display one interstitial, yet each call shows GPlus,
		// raising its count from 1 to 3.
		QuaveVexManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		QuaveVexManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		Assert.Equal(1, Count("AdMobAndroid.displayInterstital()"));
		Assert.Equal(3, Count("GPlus.Show()"));
		// With NoAds stored as true the next start shows no interstitial; GPlus is shown twice,
		// once at start and once for the call.
		PlayerPrefs.SetString("NoAds", "true");
		Restart();
		QuaveVexManager.Instance.ShowAd(GameState.LEVEL_FAIL);
		Assert.Equal(0, Count("AdMobAndroid.displayInterstital()"));
		Assert.Equal(2, Count("GPlus.Show()"));
	}

	[Fact]
	public void MoreGamesAndExit()
	{
		// The more-games link opens from the menu, from settings and from the level-end panel,
		// three in all, and Share passes the game text to nativeshare.
		Start(gameEnum.LevelsUnlocked, 3);
		Run("wait 2.5|tap MoregamesBtn|wait 0.5|tap SettingsBtn|wait 1.2|tap MoregamesBtnSettings|tap backSettingsPage|wait 2.5");
		Assert.Equal(2, Count("OpenURL https://play.google.com/store/apps/developer?id="));
		Run(ToLevel + "|trigger Finish FrontWheel|wait 1.5|tap Moregames|tap Share|wait 1");
		Assert.Equal(3, Count("OpenURL https://play.google.com/store/apps/developer?id="));
		Assert.Equal(1, Count(Web + "nativeshare, https://example.com/game, Bike Stunts"));
		// Escape alternates between showing and hiding the exit web view, so three presses show it
		// twice and hide it once; after unityhideWebView, Escape shows it again.
		Run("key Escape|key Escape|key Escape");
		Assert.Equal(2, Count(Web + "showWebView, https://example.com/exit"));
		Assert.Equal(1, Count(Web + "hideWebView)"));
		Run("send QuaveVexManager unityhideWebView x|key Escape");
		Assert.Equal(3, Count(Web + "showWebView"));
		int shown = Count("GPlus.Show()"), hidden = Count("GPlus.Hide()");
		// unityhideGplus hides GPlus by 2.1 seconds and shows it again by 2.6.
		Run("send QuaveVexManager unityhideGplus x|wait 2.1");
		Assert.Equal(hidden + 1, Count("GPlus.Hide()"));
		Assert.Equal(shown, Count("GPlus.Show()"));
		Run("wait 0.5");
		Assert.Equal(shown + 1, Count("GPlus.Show()"));
	}

	[Fact]
	public void ScreenFitting()
	{
		// At 1920 by 1200, FixTex's 384 by 192 is a fifth of the width and FixTex2's 192 by 96 a
		// tenth, while the full-screen textures match the screen exactly.
		Start(gameEnum.LevelsUnlocked, 3);
		Run("screen 1920 1200|" + ToLevel);
		Assert.Equal(new Rect(0, 0, 384, 192), Named("FixTex").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 192, 96), Named("FixTex2").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 1920, 1200), Named("FixFull").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 1920, 1200), Named("FixFull2").guiTexture.pixelInset);
		Assert.Equal(34, Named("FixText").guiText.fontSize);
		Assert.Equal(new Rect(0, 0, 192, 96), Named("TexButton1").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 120, 60), Named("Accelerate").guiTexture.pixelInset);
		Assert.Equal(new Rect(0, 0, 96, 96), Named("FitTexta_FitParent").guiTexture.pixelInset);
	}

	[Fact]
	public void TrackProps()
	{
		Start(gameEnum.LevelsUnlocked, 3);
		Run(ToLevel);
		// ResetBall is first moved to y -9, away from its reset point, so its end position of 70,
		// 2, 0 shows the trigger moved it.
		Named("ResetBall").transform.position = new Vector3(0, -9, 0);
		Run("trigger ResetBall Reset|trigger MoveTrigger FrontWheel|collide RotateTrigger FrontWheel|collide Rotatetrack RearWheel|collide RotateThisTrack RearWheel|trigger Blast FrontWheel|trigger CamTrigger FrontWheel|wait 2.2");
		Assert.Equal(new Vector3(70, 2, 0), At("ResetBall"));
		Assert.Equal(3, At("MovePlatform").y, 3);
		Assert.Equal(90, Named("RotatePlatform").transform.eulerAngles.z, 1);
		Assert.Equal(30, Named("TrackPart2").transform.eulerAngles.z, 1);
		Assert.Equal(30, Named("RotateThisTrack").transform.eulerAngles.z, 1);
		Assert.NotNull(Named("Piece1").GetComponent<Rigidbody>());
		Assert.True(Named("Piece2").GetComponent<BoxCollider>().enabled);
		Assert.Equal(1, Count("arj"));
		// Leaving the two rotating tracks returns both to zero degrees within 10.1 seconds, and
		// the crate stays between y -120 and 5.
		Run("part Rotatetrack RearWheel|part RotateThisTrack RearWheel|wait 10.1");
		Assert.Equal(0, Named("TrackPart2").transform.eulerAngles.z, 1);
		Assert.Equal(0, Named("RotateThisTrack").transform.eulerAngles.z, 1);
		Assert.InRange(At("Crate").y, -120, 5);
		// The angles are sampled, then read again half a second later.
		float rope = Named("RopeJar").transform.eulerAngles.z, turn = Named("Rotator").transform.eulerAngles.z, blink = Named("Blinker").renderer.material.color.a;
		Run("wait 0.5");
		Assert.NotEqual(rope, Named("RopeJar").transform.eulerAngles.z);
		// Adding 100 and taking modulo 360 maps the rope angle into 20 to 180 just when it lies
		// within 80 degrees of zero; for example, 350 degrees gives 90.
		Assert.InRange((Named("RopeJar").transform.eulerAngles.z + 100) % 360, 19.99f, 180.01f);
		// Rotator has turned 335 degrees modulo 360, which is 25 degrees the other way.
		Assert.Equal(335, (Named("Rotator").transform.eulerAngles.z - turn + 360) % 360, 1);
		Assert.NotEqual(blink, Named("Blinker").renderer.material.color.a);
	}

	[Fact]
	public void Sounds()
	{
		// The menu music plays by 2.5 seconds and is MenuTune0 by 3.5; in the level the sound
		// manager starts on Game9, and Playclip(3) switches it to Game3 and keeps it playing.
		Start(gameEnum.LevelsUnlocked, 3);
		AudioSource menu = Named("Menusound").audio;
		Run("wait 2.5");
		Assert.True(menu.isPlaying);
		Run("wait 1");
		Assert.Equal("MenuTune0", menu.clip.name);
		Run(ToLevel);
		AudioSource game = Named("Soundmanager").audio;
		Assert.Equal("Game9", game.clip.name);
		Soundmanager.Mee.Playclip(3);
		Assert.Equal("Game3", game.clip.name);
		Assert.True(game.isPlaying);
	}

	[Fact]
	public void Helpers()
	{
		// An address with no dot after the at sign is rejected, and null gives false without
		// throwing.
		Assert.True(emailValidator.IsValidEmail("rider@bikes.com"));
		Assert.False(emailValidator.IsValidEmail("rider@bikes"));
		Assert.False(emailValidator.IsValidEmail(null));
		Start(gameEnum.LevelsUnlocked, 3);
		// CamTween moves the field of view from 80 to 78, and Overtween fades blackSceen to
		// transparent within 1.6 seconds.
		Camera.main.fieldOfView = 80;
		Menu_Bramevo.CamTween();
		Assert.Equal(78, Camera.main.fieldOfView, 3);
		Menu_Bramevo.Overtween();
		Run("wait 1.6");
		Assert.Equal(0, Named("blackSceen").renderer.material.color.a, 3);
		Run(ToLevel);
		// Loading the level is logged once by the reporter, and the level starts in tutorial mode.
		Assert.Equal(1, Count("Reporter: LoadLevel LEVEL1"));
		Assert.Equal(1, Count("55"));
		Assert.True(TutorialCheck.inTutorialMoode);
	}
}
