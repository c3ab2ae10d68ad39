/*
 * At startup, resizes each GUI texture under the Controls object, using scale values that
 * Guitexscale derives from the texture's inset size against a 1280 by 720 layout.
 */
using UnityEngine;

public class Scalecontrols : MonoBehaviour {

	// Use this for initialization
	void Start () {
		foreach(Transform child in GameObject.Find("Controls").transform)
		{
			var width=child.guiTexture.pixelInset.width;


			var height=child.guiTexture.pixelInset.height;
			Guitexscale.buttoncalculations(width,height,1280,720);



			child.guiTexture.pixelInset = new Rect(0,0,Screen.width/Guitexscale.ydashval,
		                                       Screen.width/(Guitexscale.zval));


			}
	
	}
	
}
