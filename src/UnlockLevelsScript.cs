/*
 * Runs the popup offering to unlock all levels by purchase. Start registers the instance in mee
 * and hides the object. ShowPopup and HidePopup toggle it together with the static
 * ShowingLevelPopup, which SelectLevelNew checks to block its back button. A press fades the
 * touched button. Release over OK starts a GoogleIAB purchase and hides the popup, and release
 * over NO just hides it.
 */
using UnityEngine;

public class UnlockLevelsScript : MonoBehaviour {

	public static bool ShowingLevelPopup;
	public GUITexture UnlockLevelsOK;
	public GUITexture UnlockLevelsNO;
	private int currentLevel;
	public static UnlockLevelsScript mee;

	// Use this for initialization
	void Start () {
		UnlockLevelsScript.mee = this;
		UnlockLevelsScript.ShowingLevelPopup = false;
		// Deactivating the object also stops Update, so input is read only while the popup is
		// shown.
		this.gameObject.SetActive (false);
	}

	public void ShowPopup()
	{
		this.gameObject.SetActive (true);
		UnlockLevelsScript.ShowingLevelPopup = true;
	}

	public void HidePopup()
	{
		this.gameObject.SetActive (false);
		UnlockLevelsScript.ShowingLevelPopup = false;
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
	
	void mouseClick(Vector2 position)
	{
		if(UnlockLevelsOK.GetScreenRect().Contains(position))
		{	 
			iTween.FadeTo(UnlockLevelsOK.gameObject, iTween.Hash("alpha", 0.1, "time", 0.1,"delay", 0, "easetype", "linear"));
			print ("rate button pressed");
		}
		if(UnlockLevelsNO.GetScreenRect().Contains(position))
		{
			iTween.FadeTo(UnlockLevelsNO.gameObject, iTween.Hash("alpha", 0.1, "time", 0.1,"delay", 0, "easetype", "linear"));
			print ("cancel button pressed");
		}
	}
	
	void mouseClick1(Vector2 position)
	{
		// Release does not check where the press began, so any press that ends on OK starts the
		// purchase.
		if (UnlockLevelsOK.GetScreenRect().Contains(position))
		{
			GoogleIAB.purchaseProduct("com.velroto.bikeracing2018.unlockalllevels");
			HidePopup();
			print ("OK button pressed...............");
		}
		if (UnlockLevelsNO.GetScreenRect().Contains(position))
		{
			print ("cancel button pressed");
			HidePopup();
		}
		// Runs on every release, even after hiding, so both buttons are at full alpha the next
		// time the popup shows.
		iTween.FadeTo(UnlockLevelsOK.gameObject, iTween.Hash("alpha",1, "time",.1 , "delay",0, "easetype","linear"));
		iTween.FadeTo(UnlockLevelsNO.gameObject, iTween.Hash("alpha", 1, "time", 0.1,"delay", 0, "easetype", "linear"));
	}
}
