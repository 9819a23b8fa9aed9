/*
 * When an object named Fallobj hits this, both this body and Fallingobject lose their constraints
 * and fall freely.
 */
using UnityEngine;

public class Fallbridge : MonoBehaviour {
	public Transform Fallingobject;
	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.name=="Fallobj"){
			gameObject.rigidbody.constraints=RigidbodyConstraints.None;

			Fallingobject.gameObject.rigidbody.constraints=RigidbodyConstraints.None;
		}
	}
}
