/*
 * Every 5 s after a 1 s wait, moves the object back to its start position and zeroes its velocity,
 * so its motion restarts from there.
 */
using UnityEngine;

public class createcubes : MonoBehaviour {

	Vector3 startpos;
	// Use this for initialization
	void Start () {
		startpos = transform.position;
		InvokeRepeating("create",1.0f,5.0f);
	}
	
	void create () {
		transform.position = startpos;
		rigidbody.velocity = Vector3.zero;
	}
}
