using UnityEngine;
using System.Text.RegularExpressions;

public class emailValidator : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static bool IsValidEmail(string email)
	{
		// The address must end in one of the listed endings or in any two letters, in any letter
		// case.
		string pattern = "^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\\.[-.a-zA-Z0-9]+)*\\." +
			@"(com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";
		Regex check = new Regex(pattern, RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase);
		bool valid = false;
		// A null or empty address is always invalid.
		if (string.IsNullOrEmpty(email))
		{
			valid = false;
		}
		else
		{
			valid = check.IsMatch(email);
		}
		return valid;
	}
}
