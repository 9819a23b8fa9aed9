/*
 * Loops an object forever through iTween OnComplete callbacks: either a rotation swinging between
 * -Rotatevalue and +Rotatevalue on axis, or a move along moveaxis between movefrom and moveto.
 * Start picks the mode from ismoveto.
 */
using UnityEngine;

public class RopeJarAnimScript : MonoBehaviour {

	public string Rotatevalues = "***************";
	public string axis;
	public string moveaxis;
	public float Rotatevalue = 80;
	public float time = 1;
	public string Movevalues = "***************";
	
	public bool ismoveto;
	public float movefrom;
	public float moveto;
	public float movetime;
	

	
	// Use this for initialization
	void Start () {
		if(!ismoveto)
		{
			iTween.RotateTo(transform.gameObject,iTween.Hash(axis,-Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));
		}
		else{
			// Both this first leg and onComp3 target movefrom, so the first cycle spends two
			// movetime periods reaching and holding it before onComp4 heads to moveto.
			iTween.MoveTo(transform.gameObject,iTween.Hash(moveaxis,movefrom,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));
		}
	}
	
	void onComp1()
	{
		iTween.RotateTo(transform.gameObject,iTween.Hash(axis,Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp2"));
	}
	
	void onComp2()
	{
		iTween.RotateTo(transform.gameObject,iTween.Hash(axis,-Rotatevalue,"time",time,"easeType","easeInOutQuad","OnComplete","onComp1"));
	}
	
	void onComp3()
	{
		iTween.MoveTo(transform.gameObject,iTween.Hash(moveaxis,movefrom,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp4"));
	}
	
	void onComp4()
	{
		iTween.MoveTo(transform.gameObject,iTween.Hash(moveaxis,moveto,"time",movetime,"easeType","easeInOutQuad","OnComplete","onComp3"));
	}
	
	
}
