/*
 * Handles taps on the settings page, looking up three buttons by name on every click. Promo opens
 * a promo-code popup. Back swaps pages, fades Cube, and sets the menu screen after one second.
 * More-games opens the games list.
 */
using UnityEngine;

public class SettingsPageNew : MonoBehaviour 
{	
	void Start () 
	{	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}
	}
	
	void BtnClicks(Vector2 position)
	{
		if(GameObject.Find("PromoCode").guiTexture.GetScreenRect().Contains(position))
		{
			print("this is promo btn page");
			QuaveVexManager.Instance.ShowPromoPopup("Enter Promo Code to unlock all Levels, worth $3.99");
		}
		if(GameObject.Find("backSettingsPage").guiTexture.GetScreenRect().Contains(position))
		{
			Menu_Ravi.settingsPageDown();
			Menu_Bramevo.MenuPageUp();
			iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha",0, "time",0.5));
			// The delay lets the 0.5 s fade finish before gameHandler swaps the background.
			Invoke("MenuState",1.0f);
			print("this is back btn store page");
		}
		if(GameObject.Find("MoregamesBtnSettings").guiTexture.GetScreenRect().Contains(position))
		{
			QuaveVexManager.Instance.ShowMoreGames();
		}
	}
	void MenuState(){
		gameHandler.instance._gameScreen = GameScreen.Menu;
	}
}
