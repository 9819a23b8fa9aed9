/*
 * Singleton player for click and menu sounds. Each call plays only when the source is idle, and
 * Clicksound or Menus schedule menu to play the second menu clip afterward.
 */
using UnityEngine;

public class Menusound : MonoBehaviour {
	
	public static Menusound Mee;
	public AudioClip[] Clicklips;
	public AudioClip[] Menusounds;
	
	void Awake(){
		Mee = this;
	}
	
	public void Playclip(int Numer){
		if(!audio.isPlaying){
			audio.Stop();
			audio.clip = Clicklips[Numer];
			audio.Play();
		}
	}
	
	public void Clicksound(){
		if(!audio.isPlaying){
			audio.clip = Clicklips[0];
			audio.Play();
			Invoke("menu",0.4f);
		}
	}
	
	public void Menus(){
		if(!audio.isPlaying){
			audio.clip = Menusounds[0];
			audio.PlayDelayed(1.75f);
			Invoke("menu",2);
		}
	}
	
	private void menu(){
		if(!audio.isPlaying){
			audio.clip = Menusounds[1];
			audio.Play();
		}
	}
}
