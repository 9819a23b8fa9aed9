/*
 * When this object's collider is clicked, opens a store search URL.
 */
using UnityEngine;

public class mg : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown()
	{
		 
		print("MG");
		Application.OpenURL("market://search?q=pub:Sample Publisher");
		
		
	}
	
}
