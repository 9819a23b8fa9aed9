/*
 * Runs the splash step: it plays audio, keeps the screen awake, fades in Title, and after four
 * seconds loads Menu if runWithOutStop is still true.
 */
using UnityEngine;

public class Premenu : MonoBehaviour {
	public static bool runWithOutStop = true;
	void Start () {
		audio.Play();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		iTween.FadeTo(GameObject.Find("Title").gameObject,iTween.Hash("alpha",1,"time",0.5,"delay",1.5,"easetype","easeInExpo"));
		Invoke("Menu",4.0f);
		
	}
	void Menu(){
		if(runWithOutStop){
			Application.LoadLevel("Menu");
		}
	}
}
