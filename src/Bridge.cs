/*
 * When the rear wheel leaves this piece, a Blast instance spawns at the effect object's saved
 * position for 1.25 s. The body turns dynamic 0.1 s later and, after another 6.3 s, is restored to
 * its saved pose as kinematic and gravity-free.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour {

	private Vector3 startpos;
	private Quaternion startrot;
	public GameObject effect;
	public GameObject Blast;
	private Vector3 effectpos;
	void Start () {
		startpos = transform.position;
		startrot = transform.rotation;
		effectpos = effect.transform.position;
		effect.gameObject.SetActive(false);
	}
	
	void OnCollisionExit(Collision col){
		 if(col.gameObject.tag == "Rearwheel"){
		 StartCoroutine(waitforblast());
		 GameObject rocketinst =  (GameObject)Instantiate(Blast,effectpos,Quaternion.identity);
		 
		 Destroy(rocketinst, 1.25f);
		 }
	}
	
	IEnumerator waitforblast(){
		yield return new WaitForSeconds(0.1f);
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		yield return new WaitForSeconds(1.3f);
		yield return new WaitForSeconds(5);
		 transform.position = startpos;
		 transform.rotation = startrot;
		 rigidbody.isKinematic = true;
		 rigidbody.useGravity = false;
		
		
	}
}
