/*
 * Rotates the object by -3 degrees about z each frame, so its speed depends on the frame rate.
 */
using UnityEngine;

public class rot : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(0,0,-3);
	}
}
