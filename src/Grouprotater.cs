/*
 * Runs a two-stage obstacle. A wheel entering the trigger rotates Rotateobject and hands
 * Rotaterparent to physics. Reaching Flashend freezes it again and swings the detached circle.
 */
using UnityEngine;
public class Grouprotater : MonoBehaviour {
	public GameObject Rotateobject;
	public GameObject Rotaterparent;
	public string Axis;
	public float Timetofinish;
	public float Rotvalue;
	public GameObject Group1;
	public GameObject Group2;
	
	public GameObject Diablecollidergrp;
	
	GameObject childcircle;
	// Use this for initialization
	void Start () {
		childcircle=Group1.transform.FindChild("Circle").FindChild("circleround").gameObject;
	}
	void OnTriggerEnter(Collider col){
		// A kinematic parent means the first stage has not started yet, so that stage runs only
		// once.
		if(Rotaterparent.rigidbody.isKinematic ){
			if(col.gameObject.tag=="Frontwheel" || col.gameObject.tag=="Rearwheel"){
				iTween.RotateTo(Rotateobject,iTween.Hash(Axis,Rotvalue,"time",Timetofinish,"easeType","easeInExpo"));
				Rotaterparent.rigidbody.isKinematic=false;
				Diablecollidergrp.collider.enabled=false;
				print (" nop fo time");
			}
		}

		if(col.gameObject.name=="Flashend"){
			Rotaterparent.rigidbody.isKinematic=true;
			collider.enabled=false;
			// The circle is detached first so that the parent does not carry its local x rotation
			// to 330.
			childcircle.transform.parent=null;
					                     iTween.RotateTo(childcircle,iTween.Hash("x",330,"islocal",true,"time",1,"easeType","easeInExpo"));
			Group2.SetActive(false);
		}
	}

}
