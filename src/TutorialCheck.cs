/*
 * Holds tutorial state in statics so other code can read it without a reference, and the component
 * registers itself as the shared instance when it starts.
 */
using UnityEngine;

public class TutorialCheck : MonoBehaviour
{
	public static int HelpCount=0;
	public GUITexture helpArrow;
	public Texture2D[] allTextures;
	public Texture2D[] Arrowdirection;
	public GUITexture MainPopUp,humabnChar;
	public static bool inTutorialMoode=false;
	public static string[] ObjecttoSelect={"Curve90","One4CircleSmall","BoxBiglThin"};
	public static float Deadpoint=-6f;
	
	public GameObject[] planess;
	public static TutorialCheck mee;
	// Use this for initialization
	void Start ()
	{
		// Every Start resets the help counter to zero and turns tutorial mode on.
		mee=this;
		inTutorialMoode=true;
		HelpCount=0;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
