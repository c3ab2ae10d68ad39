/*
 * Animates this object forever in one of two modes, chosen by ismoveto: a swing between
 * -Rotatevalue and +Rotatevalue on the named axis, or a shuttle between moveto and movefrom. Each
 * tween's OnComplete callback starts the opposite tween, so the paired callbacks keep the loop
 * going.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {

	public string Rotatevalues = "***************";
	public float Rotatevalue = 80;
	public string axis;
	public float time = 1;
	public string moveaxis;

	public bool ismoveto;
	public float movefrom;
	public float moveto;
	public float movetime;

	public string Movevalues = "***************";

	void Start()
	{

		if(!ismoveto)
		{
		
			// The first swing goes to -Rotatevalue. With the default 80 the object then alternates
			// between -80 and 80, each leg taking time seconds.
			iTween.RotateTo(gameObject.transform.gameObject,iTween.Hash(axis,-Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));
		}
		else
		{
			// Move mode goes to moveto first, then onComp3 and onComp4 alternate, each leg taking
			// movetime seconds.
			iTween.MoveTo(gameObject.transform.gameObject,iTween.Hash(moveaxis,moveto,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));
		}
	}

	void onComp1()
	{
		iTween.RotateTo(gameObject.transform.gameObject,iTween.Hash(axis,Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp2"));
	}

	void onComp2()
	{
		iTween.RotateTo(gameObject.transform.gameObject,iTween.Hash(axis,-Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));
	}

	void onComp3()
	{
		iTween.MoveTo(gameObject.transform.gameObject,iTween.Hash(moveaxis,movefrom,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp4"));
	}
	void onComp4()
	{
		iTween.MoveTo(gameObject.transform.gameObject,iTween.Hash(moveaxis,moveto,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));
	}
}
