/*
 * Rotates Objecttorotate to Rotatevalue on the named axis, using the ease named in Easetyping,
 * when an object tagged Frontwheel enters this trigger.
 */
using UnityEngine;

public class Rotateto : MonoBehaviour {

	public GameObject Objecttorotate;
	public float Rotatevalue;
	public string Rotateaxis;
	public float Timetofall = 0.5f;
	
	public string Easetyping = "easeInOutQuad";

	public bool Iscollision;

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="Frontwheel")
		{
			iTween.RotateTo(Objecttorotate.gameObject,iTween.Hash(Rotateaxis,Rotatevalue,"time",Timetofall,"easeType",Easetyping));
		}
	}

	/// <summary>
	/// Does the same rotation on a physical collision, but only when Iscollision is set.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(Iscollision && col.gameObject.tag=="Frontwheel")
		{
			print("Istriggered");
			iTween.RotateTo(Objecttorotate.gameObject,iTween.Hash(Rotateaxis,Rotatevalue,"time",Timetofall,"easeType",Easetyping));
		}
	}
}
