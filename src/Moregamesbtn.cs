/*
 * Clicking this object's collider opens a store search for the publisher's games.
 */
using UnityEngine;

public class Moregamesbtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseDown (){
		print ("clieck on moregamess btn1");
        Application.OpenURL ("market://search?q=pub:"+"Example Studio"+"");
	}
}
