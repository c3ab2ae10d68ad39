using UnityEngine;

public class Rotate : MonoBehaviour
{
    Vector3 angle;
	// Use this for initialization
	void Start ()
	{
	    angle = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update ()
	{
	       angle.x += (Time.deltaTime *100);
        // About 50 degrees per second around -Z, the same at any frame rate.
        transform.Rotate(Vector3.back*50*Time.deltaTime);
	}
}
