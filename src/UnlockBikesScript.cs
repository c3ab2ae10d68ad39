/*
 * Shows a popup with OK and NO buttons for unlocking bikes. Pressing a button fades it, and
 * releasing over OK asks GoogleIAB to buy the unlock product. Releasing anywhere restores both
 * buttons, and ShowingBikesPopup tells other code whether the popup is open.
 */
using UnityEngine;

public class UnlockBikesScript : MonoBehaviour {
	
	public static bool ShowingBikesPopup;
	public GUITexture UnlockBikesOK;
	public GUITexture UnlockBikesNO;


	private int currentLevel;
	public static UnlockBikesScript mee;
	
	// Use this for initialization
	void Start () {
		mee = this;
		ShowingBikesPopup = false;
		// Starts hidden; Update only runs after ShowPopup activates the object again.
		gameObject.SetActive(false);
	}
	public void ShowPopup()
	{
		gameObject.SetActive(true);
		ShowingBikesPopup = true;
		
	}
	public void HidePopup()
	{
		gameObject.SetActive(false);
		ShowingBikesPopup = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0))
		{
			mouseClick(Input.mousePosition);
			
		}
		if (Input.GetMouseButtonUp(0))
		{
			mouseClick1(Input.mousePosition);
		}
	}
	
	private void mouseClick(Vector2 position)
	{
		//---buy button-----
		if(UnlockBikesOK.GetScreenRect().Contains(position))
		{
			
			iTween.FadeTo(UnlockBikesOK.gameObject,iTween.Hash("alpha", .1, "time", .1f, "delay", 0, "easetype", "linear"));
			print("rate button pressed");
			
		}
		if(UnlockBikesNO.GetScreenRect().Contains(position))
		{
			
			iTween.FadeTo(UnlockBikesNO.gameObject,iTween.Hash("alpha", .1, "time", .1f, "delay", 0, "easetype", "linear"));
			print("cancel button pressed");
		}
	}
	private void mouseClick1(Vector2 position)
	{
		// The button acts on release, not on press, so the finger can still be moved away from it.
		if(UnlockBikesOK.GetScreenRect().Contains(position))
		{
			GoogleIAB.purchaseProduct("com.velroto.bikeracing2018.unlockallbikes");
			HidePopup();
			print("OK button pressed...............");
			
		}
		if(UnlockBikesNO.GetScreenRect().Contains(position))
		{
			print("cancel button pressed");
			HidePopup();
			
		}
		// Restores both buttons on any release, including one outside either button.
		iTween.FadeTo(UnlockBikesOK.gameObject,iTween.Hash("alpha", 1, "time", .1f, "delay", 0, "easetype", "linear"));
		iTween.FadeTo(UnlockBikesNO.gameObject,iTween.Hash("alpha", 1, "time", .1f, "delay", 0, "easetype", "linear"));
	}
	
}
