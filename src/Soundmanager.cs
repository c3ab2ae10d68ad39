/*
 * Holds the game's sound clips and plays them on one AudioSource, exposing the instance through
 * Mee.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {

	public static Soundmanager Mee;

	public Sprite Mutetex;
	public Sprite Unmutetex;
	
	public AudioClip[] Clips;

	/// <summary>
	/// Mee is set in Awake so that Start methods in the same scene can already use it.
	/// </summary>
	void Awake()
	{
		Mee = this;
    }
	
	// Use this for initialization
	void Start () {

		// Plays Clips[9] after 1.5 s when the intro flag is set, so Clips needs at least ten
		// entries.
		if(SmoothFollowCs.Isintro)
		{
			Mee.Introbikesound ();
		}
	}
	
	public void Playclip(int Number)
	{
		// Stopping first means the new clip always replaces whatever was playing.
		GetComponent<AudioSource>().Stop ();
			if(!GetComponent<AudioSource>().isPlaying)
			{
				GetComponent<AudioSource>().clip = Clips[Number];
			GetComponent<AudioSource>().Play();
			}
	}

	public void Introbikesound()
	{
		GetComponent<AudioSource>().Stop();
		if(!GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().clip = Clips[9];
			GetComponent<AudioSource>().PlayDelayed(1.5f);
		}
	}


}
