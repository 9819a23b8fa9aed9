/*
 * Makes the object blink without end. Start records its y and a point yLimit (0.04) below it, then
 * fades the object named like this one to alpha 0. On completion that fade calls tweenagain, which
 * fades to 1 and calls tweenagain2, which fades back to 0 and calls tweenagain again. Each step
 * takes 0.2 s plus its delay.
 */
using UnityEngine;

public class tweenTexture : MonoBehaviour {

	private float moveto;
	public float actualPos;
	private float yLimit=0.04f;
	private bool moveUp;
	public static tweenTexture mee;
	// Use this for initialization
	void Start () {
		mee=this;
		moveto=transform.position.y-yLimit;
		print(" move "+ moveto);
		actualPos=transform.position.y;
		print(" actualPoas "+ actualPos);
		// GameObject.Find(name) returns the first active object with that name, which need not be
		// this one if names are shared.
		iTween.FadeTo(GameObject.Find (name), iTween.Hash ( "alpha", 0, "time", 0.2, "delay", 0.1, "easetype", "easeOutExpo", "OnComplete", "tweenagain"));
	
	}

	void Update () {
	
	}

	void tweenagain(){

		iTween.FadeTo(GameObject.Find (name), iTween.Hash ( "alpha", 1, "time", 0.2f, "delay", 0.1f, "easetype", "easeOutExpo", "OnComplete", "tweenagain2"));
	}


	void tweenagain2(){
		
		iTween.FadeTo(GameObject.Find (name), iTween.Hash ( "alpha", 0, "time", 0.2f, "delay", 0, "easetype", "easeOutExpo", "OnComplete", "tweenagain"));
	}
}
