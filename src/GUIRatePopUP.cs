/*
 * Decides when to offer a rate prompt and handles its Rate and Cancel buttons. Awake stores the
 * instance in myScript and seeds two PlayerPrefs string flags. On the Menu scene, with more than
 * two levels unlocked and rating not done, Start flips Is_RateRand on each launch, so the prompt
 * is scheduled on every other qualifying launch. Is_GameOpen is static, so this check runs once
 * per run of the game even if the menu reloads. Update forwards mouse press and release to the
 * button handlers.
 */
using UnityEngine;

public class GUIRatePopUP : MonoBehaviour {

	public static GUIRatePopUP myScript;
	public static bool Is_GameOpen=true;
	public GameObject RatePopup;
	public GUITexture BlackPng;

	public GUITexture Panel;
	public GUITexture Btn_Rate;
	public GUITexture Btn_Cancel;

	private bool Is_Btn_Rate;
	private bool Is_Btn_Cancel;

	public static bool Is_PopUpon;
	public static bool Is_RateLater;

	// Use this for initialization
	void Awake () {
		myScript = this;
		// The flags are stored as the strings "true" and "false", and Start compares against
		// exactly those strings.
		if(!PlayerPrefs.HasKey("Is_RateDone"))
		{
			PlayerPrefs.SetString("Is_RateDone","false");
		}
		if(!PlayerPrefs.HasKey("Is_RateRand"))
		{
			PlayerPrefs.SetString("Is_RateRand","false");
		}
	}

	void Start()
	{
		if(Application.loadedLevelName == "Menu" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2 && PlayerPrefs.GetString("Is_RateDone") == "false")
		{	
			if(PlayerPrefs.GetString("Is_RateRand") == "true" && Is_GameOpen)
			{
				PlayerPrefs.SetString("Is_RateRand","false");
				Invoke("ShowPopUp", 2.5f);
				Is_GameOpen = false;
			}
			else if(PlayerPrefs.GetString("Is_RateRand") == "false" && Is_GameOpen)
			{
				PlayerPrefs.SetString("Is_RateRand","true");
				Is_GameOpen = false;
			}
		}
	}
	

	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0))
		{
			ButtonEventDown(Input.mousePosition);
		}
		if (Input.GetMouseButtonUp(0))
		{
			ButtonEventUp(Input.mousePosition);
		}
	}

	public void ShowPopUp()
	{
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 1)
		{
			
			NativePopUp.myScript.ShowRate_1();
		}
	}

	public void HidePopUp()
	{
		Is_PopUpon = false;
		// Hiding fades the backdrop to transparent over 0.5 s and slides the panel to local (1,
		// -1) over 0.25 s.
		iTween.FadeTo(this.BlackPng.gameObject, iTween.Hash("alpha", 0, "time", 0.5,"delay", 0, "easetype",iTween.EaseType.linear));
		iTween.MoveTo(this.RatePopup.gameObject, iTween.Hash("x",1, "y",-1,"time", .25f,"islocal", true,"delay", 0, "easetype",iTween.EaseType.easeOutSine));
	}



	private void ButtonEventDown(Vector3 Pos)
	{
		// A press only arms and dims a button; its action waits for the release in ButtonEventUp.
		if(Btn_Rate.GetScreenRect().Contains(Pos))
		{
			Btn_Rate.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f);
			Is_Btn_Rate = true;
		}
		if(Btn_Cancel.GetScreenRect().Contains(Pos))
		{
			Btn_Cancel.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.2f);
			Is_Btn_Cancel = true;
		}
	}
	private void ButtonEventUp(Vector3 Pos)
	{
		// An action fires only when the press and the release both land on the same button, so
		// dragging off a button cancels it. Setting Is_RateDone to "true" stops Start from ever
		// scheduling the prompt again.
		if(Btn_Rate.GetScreenRect().Contains(Pos) && Is_Btn_Rate)
		{
			Application.OpenURL("https://market.android.com/details?id=com.velroto.bikeracing2018");
			HidePopUp();
			PlayerPrefs.SetString("Is_RateDone","true");
		}
		
		if(Btn_Cancel.GetScreenRect().Contains(Pos) && Is_Btn_Cancel)
		{
			HidePopUp();
			Is_RateLater = false;
		}
		
		// Rate is always reset to its normal tint, but Cancel only when it was armed.
		Is_Btn_Rate = false;
		Btn_Rate.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		if(Is_Btn_Cancel)
		{
			Btn_Cancel.guiTexture.color = new Color(0.5f,0.5f,0.5f,0.5f);
		}
		Is_Btn_Cancel = false;
	}
}
