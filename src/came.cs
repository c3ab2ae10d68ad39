using UnityEngine;

public class came : MonoBehaviour {

	public Transform hero;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The hero parameter hides the hero field inside this method.
	/// </summary>
	void OnTriggerEnter(Collider hero){
		
		print("arj");
	}
}
