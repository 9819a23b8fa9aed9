/*
 * When the front wheel hits this, Fallobj rotates to Value on Axis with a bounce, and Gear turns
 * to -90 on y, both over timetofinish.
 */
using UnityEngine;

public class Falloncollision : MonoBehaviour {
	public GameObject Fallobj;
	public GameObject Gear;
	
	public string Axis;
	public float Value;
	public float timetofinish=2;

	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag=="Frontwheel"){
			iTween.RotateTo(Fallobj.gameObject,iTween.Hash(Axis,Value,"time",timetofinish,"easetype","easeoutbounce"));
			iTween.RotateTo(Gear.gameObject,iTween.Hash("y",-90,"time",timetofinish,"easetype","easeoutexpo"));
		}
	}
}
