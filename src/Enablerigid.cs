/*
 * When a front or rear wheel enters this trigger, frees all rigidbody constraints on
 * Objecttobeactivated so physics can move it.
 */
using UnityEngine;

public class Enablerigid : MonoBehaviour {
	public GameObject Objecttobeactivated;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Rearwheel" || col.gameObject.tag=="Frontwheel"){
			if(Objecttobeactivated.rigidbody){
				Objecttobeactivated.rigidbody.constraints=RigidbodyConstraints.None;
			}
		}

	}
}
