/*
 * Tweens Objecttorotate to Rotatevalue on Rotateaxis when a front wheel enters this trigger, or,
 * if Iscollision is set, when it collides with this collider. Both paths use Timetofall and
 * Easetyping.
 */
using UnityEngine;

public class Rotateto : MonoBehaviour {
	
	public GameObject Objecttorotate;
	public float Rotatevalue;
	public string Rotateaxis;
	public bool Iscollision;
	public float Timetofall = 0.5f;
	public string Easetyping = "easeInOutQuad";
	
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "Frontwheel"){	
			iTween.RotateTo(Objecttorotate.gameObject,iTween.Hash(Rotateaxis,Rotatevalue,"time",Timetofall,"easeType",Easetyping));
		}
	}
	
	void OnCollisionEnter(Collision col) {
		if(Iscollision && col.gameObject.tag == "Frontwheel"){	
			print("Istriggered");
			iTween.RotateTo(Objecttorotate.gameObject,iTween.Hash(Rotateaxis,Rotatevalue,"time",Timetofall,"easeType",Easetyping));
		}
	}
}
