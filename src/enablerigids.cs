/*
 * Breaks an object apart when a front wheel enters its trigger or Space is pressed.
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour {
	
	public Transform blastobj;
	public Transform blasteffect;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Space)) {
			StartCoroutine(waitforblast());
		}
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Frontwheel") {
			StartCoroutine(waitforblast());
		}
	}
	
	/// <summary>
	/// Waits one second, then gives each child of blastobj a one-second blast effect, a light
	/// interpolated rigidbody, an enabled collider and an explosion force centred at world point
	/// (0, 0, -1).
	/// </summary>
	IEnumerator waitforblast()
	{
		yield return new WaitForSeconds(1);
		foreach (Transform t in blastobj) {
			GameObject blast=(GameObject)Instantiate(blasteffect.gameObject,t.transform.position,t.transform.rotation);
			Destroy(blast,1);
			t.gameObject.AddComponent<Rigidbody>();
			t.gameObject.rigidbody.mass=0.1f;
			t.gameObject.rigidbody.interpolation=RigidbodyInterpolation.Interpolate;
			t.gameObject.collider.enabled=true;
			t.gameObject.rigidbody.AddExplosionForce(50,Vector3.back,1000.0f,10000.0f);
		}
	}
}
