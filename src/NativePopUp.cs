/*
 * Forwards rating and sharing requests to QuaveVexManager.Instance; Awake publishes the instance
 * as myScript.
 */
using UnityEngine;

public class NativePopUp : MonoBehaviour {

	public static NativePopUp myScript;

	void Awake () {
		myScript = this;
	}

	public void ShowRate_1()
	{
		QuaveVexManager.Instance.ShowRatePopup();
	}

	public void ShowShare()
	{
		QuaveVexManager.Instance.Share();
	}
}
