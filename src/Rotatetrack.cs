using UnityEngine;
using System.Collections;

public class Rotatetrack : MonoBehaviour {


	public Transform parent;

	public	string axisname ="z"; 
	
	public float rotationvalue =30;
	public float tweentime=2;
	
	Quaternion startrot;

	// Use this for initialization
	void Start () {
		foreach (Transform child in parent) 
		{

		startrot=child.rotation;
        }

	}




	IEnumerator waitforreset()
	{
		
		yield return new WaitForSeconds(10.0f);

		foreach (Transform child in parent) 
		{		

		child.rotation=startrot;

		}

	}

		void OnCollisionEnter(Collision col){
		
		if(col.gameObject.tag=="Rearwheel" ){


		foreach (Transform child in parent) 
		{			


		iTween.RotateTo(child.gameObject,iTween.Hash(axisname,rotationvalue,"time",tweentime,"easeType","easeInOutQuad"));

		

		}

		
		}
		
		}




	void OnCollisionExit(Collision col)	{
		
		
		
		if(col.gameObject.tag=="Rearwheel" )
			{  
			
			StartCoroutine(waitforreset());	

		}		

	}
	
}
