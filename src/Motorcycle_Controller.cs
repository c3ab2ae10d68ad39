using UnityEngine;

/// <summary>
/// The bike: plays the stunt picked in Uihitcontroller and reports it finished after Stunttime.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static Motorcycle_Controller Mee;
	public static int score;
	public static bool crash;
	public GameObject rearWheel;
	public float Stunttime = 1.5f;

	void Awake () {
		Mee = this;
	}

	void Start () {
		Uihitcontroller.Mee.Showcontrols();
	}

	public void EnableAnimation()
	{
		GetComponent<Animator>().Play("Stunt"+Uihitcontroller.Mee.Animationnumber);
		Invoke("Stuntover", Stunttime);
	}

	void Stuntover()
	{
		Uihitcontroller.Mee.Showfinishtext();
	}
}
