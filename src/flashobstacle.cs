/*
 * Calls Active immediately and then every 3 seconds, each time switching child on.
 */
using UnityEngine;

public class flashobstacle : MonoBehaviour {

	public GameObject child;

	// Use this for initialization
	void Start () {
		 InvokeRepeating("Active",0,3f);

	}
	
	void Deactive () {

		child.SetActive(false);
	}

	void Active(){

	
		child.SetActive(true);
	}
}
