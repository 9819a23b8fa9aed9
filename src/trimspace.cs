using UnityEngine;

public class trimspace : MonoBehaviour {
	public string Str1="I am legend";
	char[] chartrim=new char[1];

	// Use this for initialization
	void Start () {
		chartrim[0]=' ';

		Str1=Str1.Replace(" ",string.Empty);

		print(string.Empty+Str1);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
