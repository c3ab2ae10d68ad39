/*
 * Handles the level-select screen. On start it grows the first page dot and highlights the first
 * world tile. Each click is tested against buttons looked up by name. Back returns to the menu and
 * shows a popup ad; one second later it sets gameHandler's screen to Menu, which swaps the
 * background material. Next and previous only log while movingLevels stays within 1 to 3.
 */
using UnityEngine;

public class SelectLevelNew : MonoBehaviour 
{
	public GameObject allLevels;
	public GUITexture dots1;
	public GUITexture dots2;
	public GUITexture dots3;
	public GUITexture dots4;
	public GUITexture dots5;
	
	public GameObject world1;
	public GameObject world2;
	public GameObject world3;
	public GameObject world4;
	public GameObject world5;
	public GameObject[] Worldstex;
	public GameObject[] Levelbg;
	/// <summary>
	/// Static, so the page index is shared by all instances and outlives scene loads.
	/// </summary>
	public static int movingLevels = 1;
	void Start () 
	{	
		iTween.ScaleTo(dots1.gameObject, iTween.Hash("x", 0.010, "y", 0.014, "time", 0.3, "delay", 0, "easetype", "easeOutExpo"));
		Higilighttex(0);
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
		// Back is ignored while UnlockLevelsScript's popup is open, so taps meant for that popup
		// don't also leave the screen.
		if(GameObject.Find("backSelLevel").guiTexture.GetScreenRect().Contains(position) && !UnlockLevelsScript.ShowingLevelPopup)
		{	
			Menu_Bramevo.MenuPageUp();
			Menu_Bramevo.LevelSelectionDown();
			iTween.FadeTo(GameObject.Find("SelectLevelBg"), iTween.Hash("alpha",0 , "time",1));
			print("this is back btn");
			// The one-second delay matches the one-second fade of SelectLevelBg.
			Invoke("Menustate",1f);
			print("got popup add--------------------------");
			QuaveVexManager.Instance.ShowPopupAd(GameState.MENU);
		}
		if(GameObject.Find("nextSelLevel").guiTexture.GetScreenRect().Contains(position) && movingLevels < 3)
		{
			print("this is nextSelLevel btn 1 : "+movingLevels);
		}
		if(GameObject.Find("prevSelLevel").guiTexture.GetScreenRect().Contains(position) && movingLevels > 1)
		{
			print("this is prevSelLevel btn : "+movingLevels);
		}
	}
	void Menustate(){
		gameHandler.instance._gameScreen = GameScreen.Menu;
	}
	void Higilighttex(int Number)
	{
		for (int i = 0; i < Worldstex.Length; i++) 
		{			
			if(i == Number)
			{
				// GUITexture size is its pixelInset plus scale times screen size. Scale 0 leaves
				// the selected tile at its inset size, while -0.015 shrinks every other tile
				// slightly.
				iTween.ScaleTo(Worldstex[i], iTween.Hash("x", 0 , "y" , 0,"time" ,0.15  , "easetype", "Linear" ));
			}
			else
			{
				iTween.ScaleTo(Worldstex[i], iTween.Hash("x",-0.015 , "y" , -0.015,"time" ,0.15  , "easetype", "Linear" ));
			}
		}
	}
}
