/*
 * Plays clips from Sounds by index on this object's AudioSource, either once with a 0.5 s cutoff
 * or looping.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour {

	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Checksound(int Number){
	audio.clip=Sounds[Number];
	
		// A clip that is already playing blocks the new one from starting.
		if(!audio.isPlaying)
		{
			audio.PlayOneShot(Sounds[Number]);	
		}
	audio.loop=false;
	
	
	Invoke("Stopsound",0.5f);
	
	
	}
	
	void Checksoundloop(int Number){
	audio.clip=Sounds[Number];
	if(!audio.isPlaying)
		{
	 audio.Play();
		}
	
	audio.loop=true;
	
	}
	
	void Stopsound(){
		audio.Stop();
	}
	
}
