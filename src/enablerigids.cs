/*
 * Breaks an object apart when Space is pressed or a Frontwheel-tagged collider enters its trigger.
 * One second later, waitforblast gives each child of blastobj a light, interpolated rigidbody,
 * enables its collider and applies an explosion force. It also spawns a blast effect at each child
 * that is destroyed after a second.
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour {

	public Transform blastobj;
	public Transform blasteffect;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space))
		{
			StartCoroutine(waitforblast());
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Frontwheel")
		{
			StartCoroutine(waitforblast());
		}
	}

	IEnumerator waitforblast()
	{

		yield return new WaitForSeconds(1.0f);
		// Iterating a Transform visits only its direct children, not deeper descendants.
		foreach(Transform t in blastobj)
		{
			GameObject blast=Instantiate(blasteffect.gameObject,t.transform.position,t.transform.rotation)as GameObject;
			Destroy(blast,1f);
			t.gameObject.AddComponent<Rigidbody>();
			t.gameObject.rigidbody.mass=0.1f;
			t.gameObject.rigidbody.interpolation=RigidbodyInterpolation.Interpolate;
			t.gameObject.collider.enabled=true;
			t.gameObject.rigidbody.AddExplosionForce(50.0f,Vector3.back,1000.0f,10000.0f);
		
		}

	}

}
