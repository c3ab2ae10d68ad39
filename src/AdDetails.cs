/*
 * Two ad icon textures and their URLs, held as plain data.
 */
using UnityEngine;

public class AdDetails {

	public Texture2D LeftIconTexture, RightIconTexture;
	public string LeftIconURL, RightIconURL;
}
