using UnityEngine;

public class checkController : MonoBehaviour {
	public static GameObject gameObjectSelected;
	// Use this for initialization
	void Start () {
		// Start clears the shared selection every time an instance starts.
		gameObjectSelected = null;
	}
}
