/*
 * Plays menu click and menu music clips on a single AudioSource, and every request is ignored
 * while the source is already playing. Mee is assigned in Start.
 */
using UnityEngine;

public class Menusound : MonoBehaviour {

	public static Menusound Mee;
	public AudioClip[] Clicklips;
	public AudioClip[] Menusounds;

	void Start()
	{
		Mee = this;
	}
	
	public void Playclip(int Numer)
	{
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Stop ();
			GetComponent<AudioSource>().clip = Clicklips[Numer];
			GetComponent<AudioSource>().Play ();
		}
	}
	/// <summary>
	/// After a click, menu() tries to start Menusounds[1] 0.4 s later. It succeeds only if the
	/// click clip has finished by then.
	/// </summary>
	public void Clicksound()
	{
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().clip = Clicklips[0];
			GetComponent<AudioSource>().Play ();
			Invoke("menu",0.4f);
		}
	}

	public void Menus()
	{
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().clip = Menusounds[0];
			GetComponent<AudioSource>().PlayDelayed(1.75f);
			Invoke("menu",2f);
		}
	}
	void menu()
	{
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().clip = Menusounds[1];
			GetComponent<AudioSource>().Play ();
		}
	}

}
