/*
 * Logs "Share" when this object's collider is clicked.
 */
using UnityEngine;

public class shar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
		print ("Share");
	}

}
