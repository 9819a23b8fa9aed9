/*
 * Makes a game object pulse. On start it fades in and scales to x -0.08, y -0.04; one second later
 * it begins an endless loop in which youBlink1 and youBlink2 each start an elastic scale tween and
 * schedule the other one second later.
 */
using UnityEngine;

public class Pingpong : MonoBehaviour {
	
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("x",-0.08,"y",-0.04,"time",0.5,"delay",0,"easetype","linear")); 
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","linear"));
		Invoke("youBlink1",1);
		
		
	 }
	
	void OnComplete()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",0,"y",0,"z",0,"time",0.8,"delay",1,"easetype","easeOutElastic"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1,"easetype","easeincubic"));
	}
	void OnComplete1()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",0,"y",0,"z",0,"time",0.8,"delay",1,"easetype","easeOutElastic"));
		iTween.FadeTo(gameObject,iTween.Hash("alpha",1,"time",0.2,"delay",1,"easetype","easeincubic"));
	}


	void youBlink1()
	{
		// Shrinks to zero over 2 s, but youBlink2 is scheduled for 1 s, so the next tween starts
		// before this one's duration ends.
		iTween.ScaleTo(gameObject,iTween.Hash("x",0,"y",0,"z",0,"time",2,"delay",0,"easetype","easeOutElastic"));
		Invoke("youBlink2",1);
	}
	
	void youBlink2()
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",-0.02,"y",-0.01,"z",0,"time",2,"delay",0,"easetype","easeOutElastic"));
		Invoke("youBlink1",1);
	}

	void Update () {
	
	}
}
