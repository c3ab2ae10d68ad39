using UnityEngine;

public class loadRotater : MonoBehaviour {

	public GameObject bg;
	public TextMesh loadingTxt;
	// Use this for initialization
	void Awake () {
		loadingTxt.text="Loading.";
		// The "a" key fades the background in from alpha zero.
		iTween.FadeFrom(bg,iTween.Hash("a",0,"time",1,"delay", 0.3f));
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.back*3);
	}

	/// <summary>
	/// The dots grow from "Loading." up to ten characters, then start over.
	/// </summary>
	void loadingprogress(){
		loadingTxt.text=loadingTxt.text+".";
		if(loadingTxt.text.Length>10){
			loadingTxt.text="Loading.";
		}
	}

}
