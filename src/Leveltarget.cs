using UnityEngine;

/// <summary>
/// Level statics. The help hint shows on level 1 only; the Snaphelp key starts at "false" so the
/// level-complete screen can show its snapshot hint.
/// </summary>
public class Leveltarget : MonoBehaviour {

	public static Leveltarget Mee;
	public GameObject Level1help;
	public static int Scoretoassign, Noofcrashes, Stunttarget;
	public static bool isreset;
	public const string Snaphelp = "Snaphelp";

	void Awake () {
		Mee = this;
	}

	void Start () {
		Level1help.SetActive(Menu.Levelnumber == 1);
		if(!PlayerPrefs.HasKey(Snaphelp))
		{
			PlayerPrefs.SetString(Snaphelp, "false");
		}
	}
}
