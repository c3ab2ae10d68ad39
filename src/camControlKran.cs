/*
 * Caches the main camera's GUILayer in gl at start; no other work is done.
 */
using UnityEngine;

public class camControlKran : MonoBehaviour {
	private Vector3 dragOrigin;
	private GUILayer gl;
	public float dragSpeed = 2;
	private Touch touch;
	public static bool canMoveCam;
	private bool cantMove;
	void Start () {
		gl = Camera.main.GetComponent<GUILayer>();
	}
	
	void Update () {
	
	}
}
