using UnityEngine;

/// <summary>
/// The Loading scene: loads levelname after a short wait.
/// </summary>
public class loading : MonoBehaviour {

	public static string levelname;

	void Start () {
		Invoke("Loadlevel", 2f);
	}

	void Loadlevel()
	{
		Application.LoadLevel(levelname);
	}
}
