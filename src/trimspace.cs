using UnityEngine;

public class trimspace : MonoBehaviour {
	public string Str1="I am legend";
	char[] chartrim=new char[1];

	// Use this for initialization
	void Start () {
		chartrim[0]=' ';

		Str1=Str1.Replace(" ",string.Empty);
		string	Str33=Str1;

		print(string.Empty+Str33);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
