/*
 * Turns the bike's trigger contacts into static flags that other scripts read: camera angle,
 * booster, bomb blast and save point. The booster and the blast each last one second.
 * OnTriggerEnter sets the flag, forces are applied every physics step or frame while it is set,
 * and a coroutine clears it afterwards.
 */
using UnityEngine;
using System.Collections;

public class tireCamSwitch : MonoBehaviour {
    public static bool changeCamAngle = false;
    private float boostValue;
	public static bool boosterEnable;
	public static bool bombblasted;
	GameObject obj;
	GameObject frontFork;
	GameObject rearfork;
	GameObject frontWheel;
	GameObject rearWheel;
	public ParticleEmitter firee;
	public ParticleSystem explosion1;
	static GameObject objex;
	public static Vector3 bikeposNew;
	public static bool savedPoint;
	// Use this for initialization
	void Start () {
		obj=GameObject.Find("body");
		if(objex==null){
			objex=explosion1.gameObject;
		}
	}
	void FixedUpdate(){
		if(boosterEnable){
			StartCoroutine("delayToBooster");
			print(boostValue+" valuee");
			// Pushes the body 1500 along world x on every physics step while the booster lasts.
			obj.rigidbody.AddForce(1500f,0,0);
			if(obj){
			}
			if(firee){
				firee.Emit();
				// Keeps the fire emitter beside this object, 0.3 lower on x and 0.2 higher on z.
				firee.transform.position=transform.position-new Vector3(0.3f,0,-0.2f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(bombblasted){
			StartCoroutine("bombblasted_a");
			frontWheel=GameObject.Find("front wheel");
			rearWheel=GameObject.Find("rear wheel");
			if(obj && obj.rigidbody){
				obj.rigidbody.AddForce(-200f,400f,0);
			}

			// Throws the wheels back and up on every frame while the blast flag is set.
			frontWheel.rigidbody.AddForce(-30,50,0);
			rearWheel.rigidbody.AddForce(-10,10,0);
		}
	}
	IEnumerator bombblasted_a(){
		yield return new WaitForSeconds(1f);
		bombblasted=false;
	}
	IEnumerator delayToBooster(){
		yield return new WaitForSeconds(1);
		boosterEnable=false;
	}
	void OnTriggerEnter(Collider cols){
		GameObject Wedge;
		Wedge =GameObject.Find("polySurface1");
		
		
		if(cols.gameObject.name=="camTrigger"){
			changeCamAngle=true;
		}
		if(cols.gameObject.name=="Booster"){
			boosterEnable=true;
			print("boosterEnable"+boosterEnable);
			boostValue=cols.transform.eulerAngles.z;
		}

		if(cols.gameObject.name=="Dynamite"){
			objex.transform.position=cols.gameObject.transform.position;
			Motorcycle_Controller.crash=true;
			bombblasted=true;
			print(transform.parent.tag+":: BombTag");
			if(objex && !objex.particleSystem.isPlaying){
				objex.particleSystem.Play();
			}
			frontFork=GameObject.Find("front fork");
			rearfork=GameObject.Find("rear fork");
			
			// The forks are hidden only when polySurface1 also exists.
			if(Wedge && frontFork && rearfork){
				frontFork.SetActive(false);
				rearfork.SetActive(false);
			}
		}
		if(cols.gameObject.name=="savePoint"){
			savedPoint=true;
			// Records where the last save point was touched and shares it through the static
			// field.
			bikeposNew=cols.gameObject.transform.position;
		}
	}
}
