using UnityEngine;

/// <summary>
/// On the bike body: when Menu sets isbikeclicked, the body takes the texture of Menu.bikenumber.
/// </summary>
public class biketexturechange : MonoBehaviour {

	public static bool isbikeclicked;
	public Texture2D[] Biketextures;

	void Update () {
		if(isbikeclicked)
		{
			renderer.material.mainTexture = Biketextures[Menu.bikenumber-1];
			isbikeclicked = false;
		}
	}
}
