/*
 * Checks whether a string looks like an email address. A null or empty input gives false without
 * running the pattern.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class emailValidator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static bool IsValidEmail(string email) {
		string regex=@"^[-a-zA-Z0-9][-.a-zA-Z0-9]*@[-.a-zA-Z0-9]+(\.[-.a-zA-Z0-9]+)*\.
    (com|edu|info|gov|int|mil|net|org|biz|name|museum|coop|aero|pro|tv|[a-zA-Z]{2})$";
			// IgnorePatternWhitespace makes the line break and indentation inside the pattern
			// ignored when it is matched.
			Regex rg = new Regex (regex, RegexOptions.IgnorePatternWhitespace);
			
			bool isValid = false;
		if(string.IsNullOrEmpty(email)) {
			isValid=false;
			}
			else{
			isValid=rg.IsMatch(email);
			}
		return isValid;
		}
}
