/*
 * After one second and then every five seconds, returns the object to its start position and stops
 * its motion.
 */
using UnityEngine;

public class createcubes : MonoBehaviour {

	Vector3 startpos;

	// Use this for initialization
	void Start () {
	
			startpos=transform.position;
			InvokeRepeating("create",1f,5f);
	}
	
	void create()
	{
		transform.position=startpos;
		rigidbody.velocity=Vector3.zero;
	}
}
