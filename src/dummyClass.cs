using UnityEngine;

public class dummyClass : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// This prints 55.
		print(FindDifference(68, 13));
	}
	
	
	/// <summary>
	/// Finds Difference between two parameters
	/// </summary>
	/// <param name="nr1">First Number</param>
	/// <param name="nr2">Second Number</param>
	/// <returns>Difference between nr1 and nr2</returns>
	public decimal FindDifference(int nr1, int nr2)
	{
		// The result is never negative, so the order of the two arguments does not matter.
		return Mathf.Abs(nr1 - nr2);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
