/*
 * Tweens Moveobj along the axis named in Moveaxis to Movevalue with easeInExpo whenever an object
 * tagged Frontwheel or Rearwheel enters this trigger.
 */
using UnityEngine;

public class Moveto : MonoBehaviour {

	public GameObject Moveobj;
	public string Moveaxis;
	public float Timetofinish;
	public float Movevalue;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="Frontwheel" || col.gameObject.tag=="Rearwheel")
		{
			iTween.MoveTo(Moveobj,iTween.Hash(Moveaxis,Movevalue,"time",Timetofinish,"easeType",iTween.EaseType.easeInExpo));
			
		}
	}
}
