/*
 * Tracks whether the front wheel is in a stunt zone. On entry it scores through Uihitcontroller,
 * and on leaving it ends the wheelie. If the wheel touches Ground during a stunt, it crashes the
 * bike by detaching its joints.
 */
using UnityEngine;

public class Frontwheelcheck : MonoBehaviour {
	   //the 'public static' allows you to access it from another script
	public static Frontwheelcheck Mee;
	public bool Isfrontcheck;
	// Use this for initialization
	void Start () {
	   // Sets the static instance so other scripts can reach this wheel.
	   Mee = this;
		Isfrontcheck= false;
	}
	
	// Update is called once per frame
	 void Update () {
	}
	
	void OnTriggerEnter (Collider col){
	
		 if (col.gameObject.tag == "Stuntmodeon")
   {
		 Isfrontcheck = true;
		 print("Isfrontcheck"+Isfrontcheck);
		 // The score is only raised once Uihitcontroller has set its instance.
		 if(Uihitcontroller.Mee){
			 Uihitcontroller.Mee.Increasescore ();
		 }
   }
	}
		
	
	
	
	void OnTriggerExit (Collider col1){
	
		 if (col1.gameObject.tag == "Stuntmodeoff")
   {
		 Isfrontcheck = false;
		if(Uihitcontroller.Mee){
			Uihitcontroller.Mee.Finishwheeling ();
		}
   }
	}
	/// <summary>
	/// This runs on every physics step of contact, so the crash flag makes the crash happen once.
	/// </summary>
	void OnCollisionStay(Collision col)
  {
		
          if (col.gameObject.tag == "Ground" )
          {
				if(Isfrontcheck)
				{
					if(!Motorcycle_Controller.crash){
						Motorcycle_Controller.crash = true;
						Uihitcontroller.Mee.Stuntscoreobj.GetComponent<TextMesh>().text = string.Empty;
						// Slows the game to quarter speed for the crash.
						Time.timeScale = 0.25f;
						// Clearing the connected bodies frees the forks and wheels, so the bike
						// falls apart.
						Motorcycle_Controller.Mee.frontFork.GetComponent<ConfigurableJoint>().connectedBody = null;
						Motorcycle_Controller.Mee.rearFork.GetComponent<HingeJoint>().connectedBody = null;
						Motorcycle_Controller.Mee.frontWheel.GetComponent<ConfigurableJoint>().connectedBody = null;
						Motorcycle_Controller.Mee.rearWheel.GetComponent<ConfigurableJoint>().connectedBody = null;
						Motorcycle_Controller.Mee.body.GetComponent<CapsuleCollider>().radius = 0.25f;
					}
            		
				}
          }
	}
	
}
