/*
 * Moves the camera toward one of two fixed world points, depending on whether wheelalignment
 * reports the bike airborne. In the same physics step it pulls the camera toward a point offset
 * from the player and eases its rotation to face the player. Both lerps apply on every
 * FixedUpdate, so the result blends the fixed point with the player-relative point.
 */
using UnityEngine;
using System.Linq;
public class camera : MonoBehaviour {

	public Transform player;												//Public reference to the player's transform
	
	public Vector3 relCameraPos;											//The current relative position of the camera to the player
	private float relCameraPosMag;										//Distance the camera is from the player
	
	private Vector3 newPos;													//The position the camera is trying to be in
	
	public float smooth = 3;
	bool camview;	
	Vector3 relcampos = new Vector3(1327f,23f,75f); 

	Vector3 notInAirPos= new Vector3(1304f, 23f, 30f);

	void Awake() {
	}			
	
	void FixedUpdate () {
		camview = wheelalignment.isair;
		if (camview) {
						// A factor of 0.5*deltaTime is small: with a 0.02 s step it closes 1% of
						// the gap per step.
						transform.position = Vector3.Lerp (transform.position, relcampos, Time.deltaTime * 0.5f);
				} 
		else {
						transform.position = Vector3.Lerp (transform.position, notInAirPos, Time.deltaTime * 0.5f);
				}
		Vector3 standardPos = player.position + relCameraPos;
		Vector3 abovePos = player.position + UnityEngine.Vector3.up * relCameraPosMag;
		Vector3[] checkPoints = new Vector3[5];
		
		checkPoints[0] = standardPos;
		checkPoints[1] = Vector3.Lerp (standardPos, abovePos, 0.5f);
		checkPoints[2] = Vector3.Lerp (standardPos, abovePos, 0.75f);
		checkPoints[3] = Vector3.Lerp (standardPos, abovePos, 1.0f);
		checkPoints[4] = abovePos;
		// ViewingPosCheck returns true for every point, so the loop stops at checkPoints[0] and
		// newPos becomes standardPos.
		for(int i = 0;i<checkPoints.Length;i++) {
			if(ViewingPosCheck(checkPoints[i]))
				break;
		}
		
		transform.position = Vector3.Lerp(transform.position, newPos, smooth * Time.deltaTime);
		
		SmoothLookAt();
	}
	
	bool ViewingPosCheck(Vector3 checkPos) {
		newPos = checkPos;
		return true;
	}
	
	void SmoothLookAt() {
		Vector3 relPlayerPosition = player.position - transform.position;
		// The rotation eases toward facing the player, with world up as the roll reference.
		Quaternion lookAtRotation = Quaternion.LookRotation(relPlayerPosition, Vector3.up);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookAtRotation, smooth * Time.deltaTime);
	}

	void OnGUI()
	{
		if(GUI.Button(new Rect(100,100,50,50),"Lerp"))
		{

		}
	}
}
