/*
 * Launches Ball backward by physics when a layer-8 object hits this, or enables Ball's Loopmove
 * when isloopmove is set; 20 seconds after contact ends, Ball goes back to its start position as a
 * kinematic body.
 */
using UnityEngine;
using System.Collections;

public class Activateball : MonoBehaviour {

	public  GameObject  Ball;
	private Vector3 startpos;
	public float speed;
	public bool isloopmove;
	void Start () {
		  startpos = Ball.transform.position;
	}
	
	void OnCollisionEnter(Collision col){
		  if(col.gameObject.layer == 8 && !isloopmove){
			   Ball.rigidbody.isKinematic = false;
			   Ball.rigidbody.AddForce(Vector3.back*speed);
		  }
		  
		  if(isloopmove){
			   Ball.GetComponent<Loopmove>().enabled = true;
		  }
	}
	
	void OnCollisionExit(){
		StartCoroutine(waitforreset());
	}
	
	IEnumerator waitforreset(){
		   yield return new WaitForSeconds(20);
		   Ball.transform.position = startpos;
		   Ball.rigidbody.isKinematic = true;
	}
}
