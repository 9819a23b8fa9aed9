/*
 * Works only while the static iammoving refers to this object. Each frame it casts rays of length
 * snapGap (10 units) from ch1 to the left, up, down and right, and logs the name of any hit
 * collider tagged "oponents". Debug rays are drawn for the editor view. iammoving is static, so
 * all instances share a single mover. Start appends this instance's ch1 and ch2 to the static
 * allOthers list, which every instance shares.
 */
using UnityEngine;
using System.Collections.Generic;

public class snapper : MonoBehaviour {

	public static GameObject iammoving;
	public GameObject ch1;
	public GameObject ch2;

	private RaycastHit rayHit;
	private Ray myrayLeft;
	private Ray myrayRight;
	private Ray myrayTop;
	private Ray myrayDown;
	private int snapGap=10;
	public  static List<GameObject> allOthers=new List<GameObject>();

	// Use this for initialization
	void Start () {
			allOthers.Add(ch1);
			allOthers.Add(ch2);
	}
	
	// Update is called once per frame
	void Update () {

		// A null or destroyed object counts as false here, so nothing runs until a mover is
		// assigned.
		if(iammoving)
		{
		if(iammoving==gameObject)
		{
				print("Iam alive..."+iammoving.name+" ");
			
				myrayLeft=new Ray(ch1.transform.position,Vector3.left);
				myrayRight=new Ray(ch1.transform.position,Vector3.right);
			
				myrayTop=new Ray(ch1.transform.position,Vector3.up);
				Debug.DrawRay(ch1.transform.position,Vector3.left*snapGap);
				Debug.DrawRay(ch1.transform.position,Vector3.up*snapGap);
				Debug.DrawRay(ch1.transform.position,Vector3.down*snapGap);
			
				myrayDown=new Ray(ch1.transform.position,Vector3.down);
			
				// The maximum distance is snapGap, so only colliders within 10 units count. rayHit
				// is reused, and each cast overwrites it.
				if(Physics.Raycast(myrayLeft,out rayHit,snapGap))
				{
						if(rayHit.collider.tag=="oponents")
						print("Near Left..=="+rayHit.collider.name);	
				}
			if(Physics.Raycast(myrayTop,out rayHit,snapGap))
			{
				if(rayHit.collider.tag=="oponents")
					print("Near TOP..=="+rayHit.collider.name);
			}
			
			if(Physics.Raycast(myrayDown,out rayHit,snapGap))
			{
				if(rayHit.collider.tag=="oponents")
					print("Near Down..=="+rayHit.collider.name);
			}
			
			
			
					Debug.DrawRay(ch2.transform.position,Vector3.right*snapGap);
					Debug.DrawRay(ch2.transform.position,Vector3.up*snapGap);
					Debug.DrawRay(ch2.transform.position,Vector3.down*snapGap);

					// myrayRight was built above from ch1's position, even though the debug rays
					// next to it are drawn from ch2.
					if(Physics.Raycast(myrayRight,out rayHit,snapGap))
					{
						if(rayHit.collider.tag=="oponents")
							print("Near Right..=="+rayHit.collider.name);	
					}

		}
   }

}
}
