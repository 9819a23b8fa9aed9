/*
 * Turns the bike's trigger and collision contacts into static flags that other scripts read:
 * checkpoint trigger, long camera view, ground contact and save position. Some tags also run
 * tutorial actions, such as sliding the help buttons away or fading out and then loading LEVEL1.
 */
using UnityEngine;
using System.Collections;

public class triggercheck : MonoBehaviour {
	public static bool istriggered;
	public static bool islongview;
	public static bool isground;
	public static bool islevelcomplete;
	public static Vector3 savepos;
	// Use this for initialization
	void Start () {
		// Restores normal time and clears the view flags, because static fields keep their values
		// across scene loads.
		Time.timeScale=1;
		istriggered=false;
		islongview=false;
	}
	void OnTriggerEnter(Collider col){
		
		if(col.gameObject.tag=="Trigger"){
			istriggered=true;
			
		}
		if(col.gameObject.tag=="Longtrigger"){
			StartCoroutine(waitforlongcam());
			print("troggered ppmg");
		}
		if(col.gameObject.tag=="Finish"){
			// Only a finish reached without a crash disables the body trigger and clears
			// istriggered 5 seconds later.
			if(Motorcycle_Controller.crash==false){
				GameObject.Find("body trigger").GetComponent<BoxCollider>().enabled=false;
				StartCoroutine(waitactivetrigger(5f));
			}
		}
		if(col.gameObject.tag=="Savepoint1"){
			savepos=col.gameObject.transform.position;
		}
		if(col.gameObject.tag=="Helpfinish"){
			// LEVEL1 loads one second later. Meanwhile Alpha fades to opaque over 0.5 s and
			// Controls is moved to x 10.
			Invoke("Gotolevel1",1f);
			Leveltarget.isreset=true;
			iTween.FadeTo(GameObject.Find("Alpha"),iTween.Hash("alpha",1,"time",.5,"delay",.01,"easetype","easeInExpo"));
			GameObject.Find("Controls").transform.position=new Vector3(10,0,0);
			
		}
		if(col.gameObject.name=="Boost"){
			Leveltarget.isboost=true;
			// Each help object slides to y -1.5 after a 0.5 s delay.
			iTween.MoveTo(GameObject.Find("Accelhelp"),iTween.Hash("y",-1.5f,"time",.5f ,"delay",.5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Brakehelp"),iTween.Hash("y",-1.5f,"time",.5f ,"delay",.5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Lefthelp"),iTween.Hash("y",-1.5f,"time",.5f ,"delay",.5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Righthelp"),iTween.Hash("y",-1.5f,"time",.5f ,"delay",.5,"easeType","easeInExpo"));
		}
		if(col.gameObject.tag=="Longcamon")
			islongview=true;
		if(col.gameObject.tag=="Longcamoff")
			islongview=false;
		
	}
	IEnumerator waitactivetrigger(float sec){
		if(Application.loadedLevelName!="LEVEL_USERS")
			Time.timeScale=1;
		
		yield return new WaitForSeconds(sec);
		
			istriggered=false;
		Time.timeScale=1;
	}
	IEnumerator waitforlongcam(){
		islongview=true;
		yield return new WaitForSeconds(3);
		islongview=false;
	}
	/// <summary>
	/// isground stays true while the bike touches Ground and clears when it leaves.
	/// </summary>
	void OnCollisionStay(Collision col){
		if(col.gameObject.tag=="Ground"){
			isground=true;
		}
	}
	void OnCollisionExit(Collision col){
		if(col.gameObject.tag=="Ground"){
			isground=false;
		}
	}
	void Gotolevel1(){
		Application.LoadLevel("LEVEL1");
		CancelInvoke("Gotolevel1");
	}
}
