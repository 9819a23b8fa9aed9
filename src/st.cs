/*
 * Opens the store when the object is clicked. It calls storePageUp, sets CurrentPage to "store" so
 * storePageNew starts handling presses, and moves Noads and rateus off to x 1.54.
 */
using UnityEngine;

public class st : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseDown()
	{
		print("current object");
		print("St");
		Menu_Vallavex.storePageUp();
		Menu_Vallavex.CurrentPage = "store";
		iTween.MoveTo(GameObject.Find ("Noads"), iTween.Hash ("x", 1.54, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("rateus"), iTween.Hash ("x", 1.54, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
			
		}
	// Update is called once per frame
	void Update () {
	
	}
}
