/*
 * The finish line. When the bike's body trigger reaches it without a crash, the level is finished:
 * the blast plays, and shortly after the controls go and the level-complete panel shows, which
 * starts Levelcompletenew.
 */
using UnityEngine;

public class Finishblast : MonoBehaviour {

	public static bool isfinished;
	public ParticleSystem Blast;
	public GameObject Levelcomplete;

	void Awake(){
		// Static, so it is cleared for each level.
		isfinished=false;
	}

	void OnTriggerEnter(Collider col){
		if(col.name=="body trigger" && !Motorcycle_Controller.crash && !isfinished){
			isfinished=true;
			Blast.Play();
			Invoke("Showlevelcomplete",2f);
		}
	}

	void Showlevelcomplete(){
		Leveltarget.Mee.Disablecontrols();
		Levelcomplete.SetActive(true);
	}
}
