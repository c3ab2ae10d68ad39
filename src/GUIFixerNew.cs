/*
 * Resizes GUI textures and text to the current screen by treating each texture's pixel size as a
 * share of a fixed 1280 by 800 design page. Start collects the GUITexture components under GUIObj.
 * GUIFixing then sizes those and the hand-assigned MyGUITextures through GuiTextureSizer. It also
 * sets font sizes for Texts from the screen width and stretches FullScreenTex entries over the
 * whole screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class GUIFixerNew : MonoBehaviour {
	
	
	public GUITexture[] MyGUITextures;
	public GUIText[] Texts;
	public GUITexture[] FullScreenTex;
	private float GUIPageWidth;
	private float GUIPageHeight;
	public GameObject GUIObj;
	public List<Component> GUIObjs;
	int TextValue;
	
	float GUITextureHeight;
	float GUITextureWidth;
	
	
	void Start () {
		
		GUIPageWidth = 1280;
		GUIPageHeight = 800;
		TextValue = Screen.width;
		
		if (GUIObj != null)
		{
			// GetComponentsInChildren also returns a GUITexture on GUIObj itself, so the root is
			// sized along with its children.
			GUIObjs = new List<Component>(GUIObj.GetComponentsInChildren(typeof(GUITexture)));
		}
		
		Invoke("GUIFixing", 0);
	}
	
	void GUIFixing () 
	{
		
		for (int i = 0; i < GUIObjs.Count; i++) 
		{
			if (GUIObjs[i].gameObject.tag != "FullScreen")
			{
				GuiTextureSizer(GUIObjs[i].gameObject.GetComponent<GUITexture>());
			}
			if (GUIObjs[i].gameObject.tag == "FullScreen")
			{
				// FullScreen-tagged entries skip the scaling rule: they move to the viewport
				// origin, keeping their own z, and get an inset covering the whole screen in
				// pixels.
				GUIObjs[i].GetComponent<GUITexture>().gameObject.transform.position = new Vector3(0,0, GUIObjs[i].GetComponent<GUITexture>().gameObject.transform.position.z);
				GUIObjs[i].GetComponent<GUITexture>().pixelInset = new Rect(0,0, Screen.width, Screen.height);
			}
		}
		
		for (int i = 0; i < MyGUITextures.Length; i++) 
		{
			GuiTextureSizer(MyGUITextures[i]);
		}
		for (int i = 0; i < Texts.Length; i++) 
		{
			// Integer division: a 1280 px wide screen gives a font size of 23.
			Texts[i].fontSize = TextValue / 55;
		}
		
		for (int i = 0; i < FullScreenTex.Length; i++) 
		{
			FullScreenTex[i].transform.position = new Vector3(0,0, FullScreenTex[i].transform.position.z);
			FullScreenTex[i].GetComponent<GUITexture>().pixelInset = new Rect(0,0, Screen.width, Screen.height);
		}
	}
	
	void GuiTextureSizer(GUITexture GUITextureName)
	{
		// Width and height scale independently, so the aspect can change. For example, a 640 px
		// wide texture on a 1920 px screen gets 1920 * (640 / 1280) = 960 px.
		GUITextureName.pixelInset = new Rect (0, 0,Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height  / GUIPageHeight)); // Set the pixel position to 0, 0 so that it takes the current GUIPageWidth and scales it to the width of the screen, or vice-versa
	}
}
