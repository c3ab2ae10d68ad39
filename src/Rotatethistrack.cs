/*
 * When a Rearwheel-tagged body hits this object, iTween rotates it on the axisname axis to
 * rotationvalue degrees over tweentime seconds. Ten seconds after the wheel leaves, the rotation
 * saved in Start is restored. Each exit starts its own reset.
 */
using UnityEngine;
using System.Collections;

public class Rotatethistrack : MonoBehaviour {



	public string axisname ="z"; 
	
	public float rotationvalue =30;
	public float tweentime=2;
	
	Quaternion startrot;
	
	
	// Use this for initialization
	void Start () {

		startrot=transform.rotation;
	
	}

	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="Rearwheel" ){						

			iTween.RotateTo(gameObject,iTween.Hash(axisname,rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));

		}
	}

	void OnCollisionExit(Collision col)	{

		if(col.gameObject.tag=="Rearwheel" )
			{       		
			StartCoroutine(waitforreset());


			}		
	}

	
	IEnumerator waitforreset()
	{

		yield return new WaitForSeconds(10.0f);
		transform.rotation=startrot;
	}

}
