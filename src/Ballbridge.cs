/*
 * Hands this body to physics when a layer-8 object hits it, and freezes it again when it touches
 * Ballbase.
 */
using UnityEngine;

public class Ballbridge : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter (Collision col) {
	
		if(col.gameObject.layer  == 8){
			rigidbody.isKinematic = false;
		}
	   
	   if(col.gameObject.name == "Ballbase")
	      rigidbody.isKinematic = true;
	}
}
