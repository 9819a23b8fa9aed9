/*
 * Moves two menu road pieces along z by one unit per frame and snaps each back to z 0, so the road
 * behind the menu loops.
 */
using UnityEngine;

public class menuCartRide : MonoBehaviour {
	public GameObject mainRoad1;
	public GameObject mainRoad2;
	public static int showedtimes;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(mainRoad1.transform.position.z<447.2114f){
			mainRoad1.transform.localPosition=new Vector3 (mainRoad1.transform.position.x,mainRoad1.transform.position.y,mainRoad1.transform.position.z+1);
		}
		// mainRoad1 restarts at 0 once it reaches 447.2114.
		if(mainRoad1.transform.position.z>=447.2114f){
			mainRoad1.transform.localPosition=new Vector3 (mainRoad1.transform.position.x,mainRoad1.transform.position.y,0);
		}
		// mainRoad2 moves forward every frame until it reaches 447.2114, then the next check
		// resets it to 0.
		if(mainRoad2.transform.position.z<447.2114f){
			mainRoad2.transform.localPosition=new Vector3 (mainRoad2.transform.position.x,mainRoad2.transform.position.y,mainRoad2.transform.position.z+1);
		}
		if(mainRoad2.transform.position.z>=447.2114f){
			mainRoad2.transform.localPosition=new Vector3 (mainRoad2.transform.position.x,mainRoad2.transform.position.y,0);
		}
	}
}
