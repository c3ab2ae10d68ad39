/*
 * Blinks its object forever: blink1 and blink2 call each other through Invoke, fading to 0.35 or
 * full alpha, speedtoblink seconds apart.
 */
using UnityEngine;

public class blinkit : MonoBehaviour {
	public float speedtoblink;
	// Use this for initialization
	void Start () {
		Invoke("blink1",speedtoblink);
	}
	void blink1(){
		iTween.FadeTo(this.gameObject, iTween.Hash("alpha", 0.35, "time",.2f));
		Invoke("blink2",speedtoblink);
	}
	void blink2(){
		iTween.FadeTo(this.gameObject, iTween.Hash("alpha", 1, "time",.2f));
		Invoke("blink1",speedtoblink);
	}
}
