/*
 * Pages the Set object horizontally between three x positions (0, -16.5 and -32.5) in response to
 * mouse drags. Swiping is enabled 1.25 s after the object becomes active and is turned off when it
 * is disabled. Swipecount records the current page. Only one page change is allowed per press,
 * because Swipenow is cleared after a move and set again on the next press.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {

	public GameObject Set;
	public GameObject Snap7;
	public GameObject Snap5;

	private float pos1=0, pos2=0;
	
	/// <summary>
	/// Static, so these values are shared by every instance.
	/// </summary>
	public static float diff=0;
	public static float Count =0;

	public static bool Isswiping;
	public static bool Islevels;
	int Swipecount;
	
	bool Swipenow;
	bool Enableswipe;
	
	void Start()
	{
		
		diff=10;
		
		Swipecount =0;
	}
	
	void OnEnable()
	{
		Invoke("Swipeenabling",1.25f);
	}
	
	void OnDisable()
	{

		Swipecount=0;
		Swipenow = false;
		Enableswipe =false;
	}
	
	void Swipeenabling()
	{
		Swipenow = true;
		Count =0;
		Enableswipe = true;
	}
	
	void Update () 
	{

		if(Input.GetMouseButtonDown(0) && Enableswipe)
		{
			diff = 10;
			pos1 = Input.mousePosition.x; 
			Count = 0;
			Swipenow = true;
		}


		// A drag of more than 10 pixels counts as a swipe: dragging right moves back a page and
		// dragging left moves forward. Smaller drags reset diff to 0.
		if (Input.GetMouseButton(0) && Enableswipe && Swipenow) 
		{
			Isswiping = true;
			pos2 = Input.mousePosition.x;
			diff = pos2 - pos1;
			if(Mathf.Abs(diff)>10)
			{
				if(diff>0)
				{
					Rightswipe();
					Count =1;
				}
				else
				{
					Leftswipe();
					Count =1;
				}
				// Clears diff and Isswiping half a second after a swipe is detected.
				Invoke("Makediff",0.5f);
			}
			else
			{
				diff = 0;
				Isswiping = false;
			}
		}
	}
	
	/// <summary>
	/// From page 0 with Snap5 active, this goes to page 1. Otherwise, if Snap7 is active, it goes
	/// to page 2, so page 0 with Snap5 hidden jumps straight to -32.5. CancelInvoke drops earlier
	/// pending Makediff calls, and Update schedules a new one right after.
	/// </summary>
	void Leftswipe()
	{
		if(Swipecount == 0 && Snap5.activeSelf)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype",iTween.EaseType.linear));
			Swipecount =1;
			Swipenow=false;
			CancelInvoke();
		}
		else if(Snap7.activeSelf)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-32.5,"time",0.5,"easetype",iTween.EaseType.linear));
			Swipecount =2;
			Swipenow=false;
			CancelInvoke();
		}
	}
	/// <summary>
	/// Moves back one page from page 1 or 2, and does nothing on page 0. The first branch sets
	/// Swipecount to 0, so the second branch cannot also fire.
	/// </summary>
	void Rightswipe()
	{
		if(Swipecount == 1)
		{
			iTween.MoveTo(Set,iTween.Hash("x",0,"time",0.5,"easetype",iTween.EaseType.linear));
			Swipecount = 0;
			Swipenow=false;
			CancelInvoke();
		}
		if(Swipecount == 2)
		{
			iTween.MoveTo(Set,iTween.Hash("x",-16.5,"time",0.5,"easetype",iTween.EaseType.linear));
			Swipecount =1;
			Swipenow=false;
			CancelInvoke();
		}
	}

	void Makediff()
	{
		diff =0;
		Isswiping =false;
	}

}
