using UnityEngine;

/// <summary>
/// The finish line: the first wheel through it finishes the level and shows the level-complete
/// screen.
/// </summary>
public class Finishblast : MonoBehaviour {

	public static bool isfinished;
	public GameObject Levelcomplete;

	void Start () {
		isfinished = false;
	}

	void OnTriggerEnter(Collider col)
	{
		if((col.gameObject.tag == "Frontwheel" || col.gameObject.tag == "Rearwheel") && !isfinished)
		{
			isfinished = true;
			Levelcomplete.SetActive(true);
		}
	}
}
