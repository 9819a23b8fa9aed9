/*
 * When a front or rear wheel enters this trigger, Moveobj is tweened along the Moveaxis key to
 * Movevalue with an exponential ease-in.
 */
using UnityEngine;

public class Moveto : MonoBehaviour {
	public GameObject Moveobj;
	public string Moveaxis;
	public float Movevalue;
	public float Timetofinish;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "Frontwheel" || col.gameObject.tag == "Rearwheel"){	
			iTween.MoveTo(Moveobj,iTween.Hash(Moveaxis,Movevalue,"time",Timetofinish,"easeType",iTween.EaseType.easeInExpo));
		}
	}
}
