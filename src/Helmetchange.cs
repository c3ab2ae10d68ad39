using UnityEngine;

/// <summary>
/// The rider on the upgrade page. The View methods show the item picked, the Change methods the
/// item owned; item n takes texture n-1 of its kind.
/// </summary>
public class Helmetchange : MonoBehaviour {

	public Renderer Helmet, Jersey, Pack, Paint;
	public Texture2D[] Helmettextures, Jerseytextures, Packtextures, Painttextures;

	void Settexture(Renderer part, Texture2D[] textures, int number)
	{
		part.material.mainTexture = textures[number-1];
	}

	public void Viewhelmettexture()
	{
		Settexture(Helmet, Helmettextures, Menu.helmetcount);
	}
	public void Viewjersytexture()
	{
		Settexture(Jersey, Jerseytextures, Menu.jerseycount);
	}
	public void Viewpacktexture()
	{
		Settexture(Pack, Packtextures, Menu.packcount);
	}
	public void Viewpainttexture()
	{
		Settexture(Paint, Painttextures, Menu.paintcount);
	}
	public void Changehelmettexture()
	{
		Settexture(Helmet, Helmettextures, Menu.counthelmet);
	}
	public void Changejersytexture()
	{
		Settexture(Jersey, Jerseytextures, Menu.countjersey);
	}
	public void Changepacktexture()
	{
		Settexture(Pack, Packtextures, Menu.countpack);
	}
	public void Changepainttexture()
	{
		Settexture(Paint, Painttextures, Menu.countpaint);
	}
}
