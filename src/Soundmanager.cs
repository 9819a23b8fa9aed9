/*
 * Singleton sound player. Playclip stops the source first, so a new clip always replaces the old
 * one, and Start plays Clips[9] after 1.5 s when SmoothFollowCs.Isintro is set.
 */
using UnityEngine;

public class Soundmanager : MonoBehaviour {
	
	public static Soundmanager Mee;
	public Sprite Mutetex;
	public Sprite Unmutetex;
	public AudioClip[] Clips;
	
	void Awake(){
		Mee = this;
	}
	
	// Use this for initialization
	void Start () {
		if(SmoothFollowCs.Isintro){
			Mee.Introbikesound();
		}
	}
	
	public void Playclip(int Number){
		audio.Stop();
		if(!audio.isPlaying){
			audio.clip = Clips[Number];
			audio.Play();
		}
	}
	
	public void Introbikesound(){
		audio.Stop();
		if(!audio.isPlaying){
			audio.clip = Clips[9];
			audio.PlayDelayed(1.5f);
		}
	}
}
