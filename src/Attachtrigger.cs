/*
 * On any collision, or when a Frontwheel-tagged collider enters the trigger, iTween moves
 * nextobject along axisname (such as "x") to position over tweentime seconds. Five seconds later
 * this object, not nextobject, snaps back to its Start position.
 */
using UnityEngine;
using System.Collections;

public class Attachtrigger : MonoBehaviour {

	public int objectottween;
	public GameObject nextobject;
	public  string axisname;
	public float position;
	public float tweentime;
	public bool isreset = true;
	private Vector3 startpos;
	void Start () {
		startpos = transform.position;
	}

	void OnCollisionEnter()
	{
	    iTween.MoveTo(nextobject,iTween.Hash(axisname,position,"time",tweentime,"easeType","easeInOutQuad"));
	    StartCoroutine(waitforreset());
	}
	
	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag == "Frontwheel"){
			iTween.MoveTo(nextobject,iTween.Hash(axisname,position,"time",tweentime,"easeType","easeInOutQuad"));
		    StartCoroutine(waitforreset());
		}
	}
	
	IEnumerator waitforreset(){
		 yield return new WaitForSeconds(5);
		 transform.position = startpos;
	}

}
