/*
 * Resizes every child's GUITexture against a 1280x720 reference. Each inset is moved to the origin
 * and sized by dividing Screen.width by Guitexscale.ydashval and zval, read after
 * buttoncalculations. Every child must have a GUITexture.
 */
using UnityEngine;

public class Texscale : MonoBehaviour {

	// Use this for initialization
	void Start () {

		foreach(Transform child in transform)
		{
			Guitexscale.buttoncalculations(child.GetComponent<GUITexture>().pixelInset.width,child.GetComponent<GUITexture>().
			                               pixelInset.height,1280,720);
			
			child.GetComponent<GUITexture>().pixelInset = new Rect (0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
	
	}
	

}
