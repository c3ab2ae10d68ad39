/*
 * Works like Rotatethistrack but on each child of parent. Start saves every child's rotation in
 * order, a Rearwheel hit tweens each child, and ten seconds after the wheel leaves, the saved
 * rotations are written back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Rotatetrack : MonoBehaviour {


	public Transform parent;

	public	string axisname ="z"; 
	
	public float rotationvalue =30;
	public float tweentime=2;
	
	List<Quaternion> startrot=new List<Quaternion>();

	// Use this for initialization
	void Start () {
		foreach (Transform child in parent) 
		{

		startrot.Add(child.rotation);
        }

	}




	IEnumerator waitforreset()
	{
		
		yield return new WaitForSeconds(10.0f);
		int i=0;

		foreach (Transform child in parent) 
		{		

		// Matches by index, so the children must keep their Start count and order. An extra child
		// throws out of range.
		child.rotation=startrot[i++];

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
