/*
 * Casts a ray 5 units down from this object each frame. It hides the control buttons over Ground
 * outside the intro and shows them when nothing is hit.
 */
using UnityEngine;

public class Checkcontrols : MonoBehaviour {
	RaycastHit hit;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Physics.Raycast(transform.position,transform.TransformDirection(Vector3.down),out hit ,5)){
			if(hit.transform.tag=="Ground" && SmoothFollowCs.Isintro==false){
				Motorcycle_Controller.Mee.Hidebuttons();
			}
		}
		else {
			Motorcycle_Controller.Mee.Showbuttons();
		}
	}
	
}
