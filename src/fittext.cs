/*
 * Appends "a_" and the parent's name to its own name, unless parented to NewLevelComplete, then
 * fits by that name.
 */
using UnityEngine;

public class fittext : MonoBehaviour {
	GUITexture tex;
	// Use this for initialization
	void Start () {
		if((transform.parent!=null)&& transform.parent.name!="NewLevelComplete"){
			name+="a_"+transform.parent.name;
		}
		tex=GUIItils.FindAndFit(name);
	}
	

}
