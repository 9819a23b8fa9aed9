/*
 * The rider's bike. While it is controllable and has not crashed, holding the on-screen controls
 * under "Controls" drives it through its rigidbodies: Accel spins the rear wheel and pushes the
 * bike on, Brake slows it, Left and Right lean the body. Each full turn of the body in the air adds
 * a flip to score. A Stuntbutton tap plays a stunt, and its end adds the bonus through
 * Uihitcontroller. A crash stops control and, shortly after, starts the level-fail screen.
 */
using UnityEngine;

public class Motorcycle_Controller : MonoBehaviour {

	public static Motorcycle_Controller Mee;
	public static bool crash;
	public static bool isControllable;
	public static int score;

	public GameObject frontFork;
	public GameObject rearFork;
	public GameObject frontWheel;
	public GameObject rearWheel;
	public GameObject body;
	public bool Isplayinganim;

	GUITexture Accel;
	GUITexture Brake;
	GUITexture Left;
	GUITexture Right;
	bool Iscrashed;
	float Lastangle;
	float Turnedangle;
	// Torques and forces for each physics step, the top wheel spin (radians a second) and speed.
	float Acceltorque=40f;
	float Pushforce=10f;
	float Leantorque=10f;
	float Brakefactor=3f;
	float Maxspin=30f;
	float Maxspeed=20f;
	// The score of one flip, the length of a stunt and the wait before the level-fail screen.
	int Flipscore=1000;
	float Stunttime=1.5f;
	float Faildelay=1.5f;

	void Awake(){
		// The statics outlive the scene, so each level starts them afresh.
		Mee=this;
		crash=false;
		isControllable=true;
		score=0;
	}

	void Start(){
		Transform controls=GameObject.Find("Controls").transform;
		Accel=controls.FindChild("Accel").guiTexture;
		Brake=controls.FindChild("Brake").guiTexture;
		Left=controls.FindChild("Left").guiTexture;
		Right=controls.FindChild("Right").guiTexture;
		Lastangle=body.transform.eulerAngles.z;
	}

	void FixedUpdate(){
		if(!isControllable || crash)
			return;
		Rigidbody wheel=rearWheel.rigidbody;
		Rigidbody bike=body.rigidbody;
		if(Ispressed(Accel)){
			if(wheel.angularVelocity.z>-Maxspin)
				wheel.AddTorque(Vector3.back*Acceltorque);
			if(bike.velocity.magnitude<Maxspeed)
				bike.AddForce(body.transform.TransformDirection(Vector3.right)*Pushforce);
		}
		if(Ispressed(Brake)){
			wheel.angularVelocity=Vector3.Lerp(wheel.angularVelocity,Vector3.zero,Brakefactor*Time.deltaTime);
			bike.velocity=Vector3.Lerp(bike.velocity,Vector3.zero,Brakefactor*Time.deltaTime);
		}
		if(Ispressed(Left))
			bike.AddTorque(Vector3.forward*Leantorque);
		if(Ispressed(Right))
			bike.AddTorque(Vector3.back*Leantorque);
	}

	bool Ispressed(GUITexture button){
		for(int i=0;i<Input.touchCount;i++){
			if(button.HitTest(Input.GetTouch(i).position))
				return true;
		}
		return Input.GetMouseButton(0) && button.HitTest(Input.mousePosition);
	}

	void Update(){
		// The crash flag is set by the triggers; the level fails once, and not after the finish.
		if(crash && !Iscrashed && !Finishblast.isfinished){
			Iscrashed=true;
			isControllable=false;
			Hidebuttons();
			Invoke("Showlevelfail",Faildelay);
		}
		Checkflip();
	}

	/// <summary>
	/// Adds up the body's turn about z while both wheels are off the ground; each full turn either
	/// way adds Flipscore. Landing or crashing starts the count again.
	/// </summary>
	void Checkflip(){
		float angle=body.transform.eulerAngles.z;
		float turn=angle-Lastangle;
		if(turn>180)
			turn-=360;
		if(turn<-180)
			turn+=360;
		Lastangle=angle;
		if(!wheelalignment.isair || crash){
			Turnedangle=0;
			return;
		}
		Turnedangle+=turn;
		if(Mathf.Abs(Turnedangle)>=360){
			score+=Flipscore;
			Turnedangle=0;
		}
	}

	void Showlevelfail(){
		Uihitcontroller.Mee.Levelfailsetup.SetActive(true);
		Leveltarget.Mee.Levelfailobj.GetComponent<Levelfail>().enabled=true;
	}

	public void Showbuttons(){
		if(!crash && isControllable && !Uihitcontroller.Mee.Pausesetup.activeSelf)
			Uihitcontroller.Mee.Enablesets();
	}

	public void Hidebuttons(){
		Uihitcontroller.Mee.Disablesets();
	}

	/// <summary>
	/// Plays stunt Uihitcontroller.Mee.Animationnumber on the rider's animators. When it ends, the
	/// bonus is added (Showfinishtext skips it after a crash) and the next stunt button comes up.
	/// </summary>
	public void EnableAnimation(){
		if(crash || Isplayinganim)
			return;
		Isplayinganim=true;
		Setstunt(Uihitcontroller.Mee.Animationnumber);
		Invoke("Finishanimation",Stunttime);
	}

	void Finishanimation(){
		Isplayinganim=false;
		Setstunt(0);
		Uihitcontroller.Mee.Showfinishtext();
		Uihitcontroller.Mee.Shiftsutnts();
	}

	void Setstunt(int number){
		foreach(Animator anim in GetComponentsInChildren<Animator>()){
			anim.SetInteger("Stunt",number);
		}
	}
}
