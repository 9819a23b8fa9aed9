/*
 * Pulses every child's scale. Grow scales the children up to Max at full alpha, and 0.75 s later
 * Shrink scales them down to Min and schedules Grow again, so the two call each other in a loop.
 * Enableanim starts this loop and sets Diableanim to run 5 s later.
 */
using UnityEngine;

public class pingpong1 : MonoBehaviour {


	public static pingpong1 Mee;
	public float Min;
	public float Max;
	public string Easetyping="Linear";


	// Use this for initialization
	void Start () {

		// Mee ends up holding whichever instance started last.
		Mee=this;

		foreach (Transform child in transform) {
				iTween.FadeTo(child.gameObject,iTween.Hash("a",0.7,"time",0.01,"delay",0.01));
		}

		
	}


	public void Enableanim()
	{
		Grow();
		Invoke("Diableanim",5);

	}

	public void Diableanim()
	{
		// CancelInvoke with no arguments cancels every pending Invoke on this behaviour, including
		// the scheduled Grow or Shrink, which stops the loop.
		CancelInvoke();

		foreach (Transform child in transform)
		{
			
			iTween.ScaleTo(child.gameObject,iTween.Hash("x",Min,"y",Min,"time",0.01,"delay",0.05,"easetype",Easetyping));
			iTween.FadeTo(child.gameObject,iTween.Hash("a",0.7,"time",0.01,"delay",0.01));

		}


	}




	void Grow()
	{
	foreach (Transform child in transform) {

			iTween.ScaleTo(child.gameObject,iTween.Hash("x",Max,"y",Max,"time",0.5,"delay",0.25,"easetype",Easetyping));
			iTween.FadeTo(child.gameObject,iTween.Hash("a",1,"time",0.01,"delay",0.01));

				}
	
		// 0.75 s equals the 0.25 s delay plus the 0.5 s tween, so the next phase starts as this
		// one ends.
		Invoke("Shrink",0.75f);
	
	
	}

	void Shrink()
	{
		foreach (Transform child in transform)
		{
			
			iTween.ScaleTo(child.gameObject,iTween.Hash("x",Min,"y",Min,"time",0.5,"delay",0.25,"easetype",Easetyping));
			
		}
		
		Invoke("Grow",0.75f);
		
		
	}

}
