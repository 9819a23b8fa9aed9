/*
 * After a collision, the other object is stored and pushed upward every frame for three seconds
 * while isjump is true. Pressing Right Control gives this object's own rigidbody a single large
 * upward push.
 */
using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {

	GameObject obj;
	bool isjump;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isjump && obj.rigidbody)
		{
			obj.rigidbody.AddForce(Vector3.up*2000f);		
		}

		if(Input.GetKeyDown(KeyCode.RightControl))
		{

			rigidbody.AddForce(Vector3.up*10000f);

		}
	}
	void OnCollisionEnter(Collision col)
	{
		print("force");
			obj = col.gameObject ;
		StartCoroutine(waitforforce());
	}
	
	IEnumerator waitforforce()
	{
		isjump =true;
		yield return new WaitForSeconds(3f);
		isjump =false;
	}
}
