using UnityEngine;

public class GUIItils {

	/// <summary>
	/// Sizes the named object's GUITexture from the 1280 x 800 page to the screen, as GUIFixerNew
	/// does.
	/// </summary>
	public static GUITexture FindAndFit(string name)
	{
		GUITexture tex = GameObject.Find(name).guiTexture;
		tex.pixelInset = new Rect(0, 0, Screen.width * (tex.texture.width / 1280f), Screen.height * (tex.texture.height / 800f));
		return tex;
	}
}
