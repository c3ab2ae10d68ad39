/*
 * Manages the game's ads, first-launch reporting and promo codes as a single object that survives
 * scene loads. Awake loads the ad IDs and Start requests the first interstitial, loads the XML
 * data and reports a first install once. ShowAd is called on each game state change: it toggles
 * the social button, then gates ads behind a purchase flag and a shared cooldown stored in
 * adShownTime before checking the XML lists for the state. The popup-ad methods build or show and
 * hide one prefab.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuaveVexManager : IntegerReadXML
{
    private static QuaveVexManager _instance;

    private DateTime adShownTime;

    public static QuaveVexManager Instance
    {
        get
        {
            // The lookup is lazy because Awake never assigns _instance; the first call searches
            // the scene and later calls reuse the result.
            if (_instance == null)
            {
                _instance = FindObjectOfType<QuaveVexManager>();
            }
            return _instance;
        }
    }






    // Use this for initialization
    private void Awake()
    {
        DontDestroyOnLoad(this);
        GameObjName = name;
        AdIDs.GetAllIDs();
        Debug.Log("Admob id : " + AdIDs.Admob_ID + " :: GameObj name :: " + GameObjName);

    }


    public static bool IsAdmobReadyToDisplay;
    void Start()
    {
        BribeviaDebug.Log("Authenticating play game services ");
        StartCoroutine(LoadXMLData());
        RequestAds();
        // The key persists in PlayerPrefs, so the install report and the unique-start event run
        // once per install.
        if (!PlayerPrefs.HasKey ("firsttimeinstall")) {
			PlayerPrefs.SetString ("firsttimeinstall", "true");
			StartCoroutine (installstore ());
            Analytics.gua.sendEventHit("StartUnique", "StartGame", null, -1);
		}
    }



IEnumerator installstore()
	{
		WWW www = new WWW (
			"http://installs.example/gamedownload/installcount.php?gamesid=" + AdIDs.GamePackageName);
		yield return www;
		if (www.error == null) {

			print ("devuser stored install to server..");
						} else {


			print( "Error at install to server.." + www.error);
						}
	}

    public void ShowAd(GameState currentState)
    {

        if (currentState == GameState.LEVEL_COMPLETE || currentState == GameState.LEVEL_FAIL)
        {
            if (IsInternetAvailable())
            {
             
                ShowGplus();
            }
        }
        else
        {
            HideGplus();
        }

        // The purchase flag is checked after the social button is updated, so that button still
        // responds with ads turned off.
        if (PlayerPrefs.GetString("NoAds", "false") == "true")
            return;


		// An unset adShownTime is DateTime.MinValue, so the first ad always passes; with
		// AdDelayTime 30, an ad 20 seconds after the last one returns here.
		if((DateTime.Now-adShownTime).TotalSeconds<AdIDs.AdDelayTime)
			return;



        // The state's integer text is searched as a substring of the loaded data string.
        if (AppodealData.Contains(((int)currentState).ToString()))
        {
			adShownTime=DateTime.Now;
            ShowAppodeal();
        }

        if (AdmobXmlData.Contains(((int)currentState).ToString()))
        {

			adShownTime=DateTime.Now;
            // With AdDelayTime 45, a new interstitial is requested 30 seconds after this one is
            // shown, before the cooldown ends.
            Invoke("nextAdRequestTime",AdIDs.AdDelayTime - 15);
            AdMobAndroid.displayInterstital();
            // Returning here skips the menu flag reset below.
            return;
        }

        if (currentState == GameState.MENU)
            if (IsMenuAdOn)
                IsMenuAdOn = false;
    }

    private void nextAdRequestTime()
    {
        // The flag is cleared before the new request, marking the interstitial as not yet loaded.
        IsAdmobReadyToDisplay = false;
        AdMobAndroid.requestInterstital (AdIDs.Admob_ID);
    }

    public void ShowAppodeal()
    {
    
    }


    public void ShowPopupAd(GameState currentState)
    {

    }

    public void InstantiatePopupAd(AdDetails adDetails, bool isLeftOn, bool isRightOn)
    {
		var popupAdShow =
            Instantiate(Resources.Load("Prefabs/PopupAd")) as GameObject;

        IntegerPopupAd popup = popupAdShow.GetComponent<IntegerPopupAd>();

        if (adDetails != null && adDetails.LeftIconTexture != null)
                popup.LeftIconTexture = adDetails.LeftIconTexture;

        if (adDetails != null && adDetails.RightIconTexture != null)
            popup.RightIconTexture = adDetails.RightIconTexture;

        if (adDetails != null)
            popup.LeftURL = adDetails.LeftIconURL;

        if (adDetails != null)
            popup.RightURL = adDetails.RightIconURL;

        if (!isLeftOn)
            popup.LeftIcon.SetActive(false);
        else
        {
        }

        if (!isRightOn)
            popup.RightIcon.SetActive(false);


        popup.PublisherName = MoreGamesPackageName;

        popup.SetPositions();

    }

    public void ShowPopupAd()
    {
        IntegerPopupAd ip = FindObjectOfType<IntegerPopupAd>();
        if (ip)
        {
            Renderer[] rend = ip.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in rend)
            {
                r.enabled = true;
            }
            BoxCollider[] coll = ip.GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider c in coll)
            {
                c.enabled = true;
            }
        }

    }

    public void HidePopupAd()
    {
        IntegerPopupAd ip = FindObjectOfType<IntegerPopupAd>();
        if (ip)
        {
            Renderer[] rend = ip.GetComponentsInChildren<Renderer>();
            foreach (Renderer r in rend)
            {
                // The root's own renderer stays on and only child renderers are hidden, while
                // ShowPopupAd re-enables every renderer.
                if (r.gameObject != ip.gameObject)
                    r.enabled = false;
            }
            BoxCollider[] coll = ip.GetComponentsInChildren<BoxCollider>();
            foreach (BoxCollider c in coll)
            {
                c.enabled = false;
            }
        }

    }

    IEnumerator NextAdDelay(float waitTime)
    {
        CanShowAd = false;
        yield return new WaitForSeconds(waitTime);
        CanShowAd = true;
    }


    private void RequestAds()
    {
        AdMobAndroid.requestInterstital(AdIDs.Admob_ID);
    }



    private void PromoCallBack(string enteredCode)
    {
        // The match ignores case, and the code text itself is the PlayerPrefs key that marks it as
        // spent.
        if (enteredCode.ToLower() == PromoCode.ToLower())
        {
            if (PlayerPrefs.HasKey(PromoCode))
            {
                ShowToast("PromoCode used already");
                return;
            }
            PromoCodeSuccess();
        }
        else
        {
            ShowToast("PromoCode is incorrect..");
        }
    }

    public void PromoCodeSuccess()
    {
        // Sets the saved unlocked-level count to 21 and records the code as used.
        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 21);
        PlayerPrefs.SetString(PromoCode, "UsedPromo");
        ShowToast("PromoCode is correct..");
        Debug.Log("Promocode used successfully");
    }

    void OnGUI()
    {

    }

    public void sendGmailFeebBack(string subject, string text)
    {
        Debug.Log("send Gmail..");
        AndroidJavaClass jc = new AndroidJavaClass("com.timuzsolutions.rating2016.MainMoreGames");
        jc.CallStatic("sendGmail", subject, text);
    }
}
