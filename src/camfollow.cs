using UnityEngine;

public class camfollow : MonoBehaviour {
	public static float height=3.0f; // the height we want the camera to be above the target
	Transform Player1; // The position that that camera will be following.
	float change;
	float distance = 6.0f; // The distance in the x-z plane to the target.
	
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public static float angle = 180.0f;
	
	void Start() {
		Player1 = GameObject.Find("Player1").transform;
	}
	void Update () {
		Vector3 campos= new Vector3(Player1.transform.position.x+change,Player1.transform.position.y+5,Player1.transform.position.z+8);
		Vector3 theplayerpos= new Vector3(GameObject.FindWithTag("Player").transform.position.x,GameObject.FindWithTag("Player").transform.position.y,GameObject.FindWithTag("Player").transform.position.z);
		Player1.transform.position = Vector3.Lerp(Player1.transform.position, theplayerpos,5 * Time.deltaTime);
		Player1.transform.eulerAngles = new Vector3(Player1.transform.eulerAngles.x,GameObject.FindWithTag("Player").transform.eulerAngles.y,Player1.transform.eulerAngles.z);
		if(Input.GetKey(KeyCode.P))
		{
			angle++;	
		}
		if(Input.GetKey(KeyCode.O))
		{
			angle--;	
		}
		Cam();
		
	}
	void Cam() {
		if(!Player1) return;
		// Early out if we don't have a target
		
		float wantedRotationAngle = Player1.eulerAngles.y - angle;
		float wantedHeight =Player1.position.y + height;
		
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		transform.position = Player1.position;
		transform.position -=currentRotation * Vector3.forward * distance;
		
		
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt(Player1);
		
	}
}
