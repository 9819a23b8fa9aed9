/*
 * Drives the gameplay camera for the bike levels. Start spawns the bike prefab from Resources,
 * either at a saved checkpoint position or at the Playerpos marker, and then looks up named scene
 * markers. Each Update makes the lens flare and Checkcontrols follow the rider's body. It then
 * picks one camera mode in priority order: intro, finish, playing animation, stunt finish, trigger
 * zone, long view or default chase. Each mode lerps toward an offset point and looks at the rider.
 * Static flags shared with other scripts select the mode.
 */
using UnityEngine;

public class SmoothFollowCs : MonoBehaviour {
	GameObject wantedBike;
	GameObject playerPos;
	GameObject Finishpoint;
	GameObject Playerbody;
	GameObject Initialpos;
	GameObject Bodytriggerobj;
	public static bool Skiponceclicked;
	public static bool Stuntfinish;//stunt finish work
	GameObject Lensflarepos;
	GameObject Campoint;
	GameObject Stuntcheckobj;
	GameObject Lookobject;
	private bool Isup;
	public static SmoothFollowCs Mee;
	public bool Isskipped;
	private Vector3 pos;
	private Vector3 Finishpos;
	
	public static int camchangeangle = 30;
	public static bool Isintro = true;
	
	public Transform player; // The position that that camera will be following.
	public float distance = 1.0f; // The distance in the x-z plane to the target.
	public float height = 2.0f; // the height we want the camera to be above the target
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	/// <summary>
	/// This is static, so the changes made in the trigger and long-view modes persist across scenes
	/// unless other code resets it.
	/// </summary>
	public static float angle = 37.0f;
	
	void Start() {
		Mee = this;
		playerPos = GameObject.Find("Playerpos");
		Lensflarepos = GameObject.Find("Lightflare");
		// The bike spawns before the Find calls below, so any named objects that belong to the
		// prefab are already in the scene when they are looked up.
		Playerinstantiation();
		if(Application.loadedLevelName =="LEVEL_USERS" || Application.loadedLevelName =="LEVEL1" || Application.loadedLevelName =="LEVEL2" || Application.loadedLevelName =="LEVEL3" || Application.loadedLevelName =="LEVEL4" || Application.loadedLevelName =="LEVEL5" || Application.loadedLevelName =="LEVEL6"||Application.loadedLevelName =="LEVEL7" || Application.loadedLevelName =="LEVEL8" || Application.loadedLevelName =="LEVEL9"|| Application.loadedLevelName =="LEVEL10"|| Application.loadedLevelName =="LEVEL11"|| Application.loadedLevelName =="LEVEL12"||Application.loadedLevelName =="LEVEL13"   )
		{
			print("dev started new recording Video.....");
		}
		Finishpoint = GameObject.FindWithTag("Finish");
		Playerbody = GameObject.Find("body");
		Initialpos = GameObject.Find("Intropos2");
		Bodytriggerobj = GameObject.Find("body trigger");
		Campoint = GameObject.Find("Campoint");
		Lookobject = GameObject.Find("Lookobj");
		Stuntcheckobj = GameObject.Find("Checkcontrols");
		print("Body"+Playerbody);
		// This is cleared on each scene start because, as a static, it would otherwise keep the
		// value from a previous level.
		Stuntfinish = false;
	}

	public void Playerinstantiation()
	{
		// No bike is spawned in the editor or tutorial scenes, so wantedBike stays null there.
		if(Application.loadedLevelName !="LevelEditor" && Application.loadedLevelName !="TutorialScene")
		{
			// A non-zero saved position respawns the bike there, with the Playerpos rotation, and
			// marks the intro as skipped. Leveltarget.isreset forces a fresh start at Playerpos
			// instead.
			if(triggercheck.savepos!=Vector3.zero && !Leveltarget.isreset)
			{
				wantedBike = (GameObject)Instantiate(Resources.Load("modified_arj5_3_orgnew_b") as GameObject, triggercheck.savepos,playerPos.transform.rotation); 
				Introcam.isskiped =true;
			}
			else{
				wantedBike = (GameObject)Instantiate(Resources.Load("modified_arj5_3_orgnew_b") as GameObject, playerPos.transform.position,playerPos.transform.rotation); 
				// This consumes the reset flag so that a later spawn can use a saved position
				// again.
				Leveltarget.isreset=false;
				Introcam.isskiped =false;
			}
		}

	}
	void Update () {
		Vector3 flarepos = Lensflarepos.transform.position;
		Vector3 bodypos = Playerbody.transform.position;
		// Keeps the flare 50 units ahead of and 10 units above the rider's body, at the flare's
		// own z.
		Lensflarepos.transform.position = new Vector3(bodypos.x + 50,bodypos.y+10,flarepos.z); 
		Stuntcheckobj.transform.position = new Vector3(bodypos.x,bodypos.y,bodypos.z+1);
		// The branches are exclusive and ordered, and the first true flag wins. A finished level
		// therefore overrides the animation, stunt and trigger views.
		if(Isintro)
		{
			transform.LookAt(player);
		}
		else{
			if(Finishblast.isfinished)
			{
				Finishpos = Finishpoint.transform.position;
				// A factor of 1*deltaTime closes about 1/60 of the remaining gap per frame at 60
				// fps, easing toward an offset of (-10, -2, -5) from the finish point.
				transform.position = Vector3.Lerp(transform.position, new Vector3(Finishpos.x-10,Finishpos.y-2,Finishpos.z -5), 1 * Time.deltaTime);
				transform.LookAt(Playerbody.transform);
			}
			else if(Motorcycle_Controller.Mee.Isplayinganim){
				pos = Playerbody.transform.position;
				Campoint.transform.position =new Vector3(pos.x + 1.5f,pos.y,pos.z - 3);
				transform.position = Vector3.Lerp(transform.position, Campoint.transform.position,5 * Time.deltaTime);
				transform.LookAt(Playerbody.transform);
			}
			else if(Stuntfinish)
			{
				pos = Bodytriggerobj.transform.position;
				Campoint.transform.position =new Vector3(pos.x,pos.y-1,pos.z - 1);
				transform.position = Vector3.Lerp(transform.position, Campoint.transform.position,5 * Time.deltaTime);
				transform.LookAt (player);
			}
			else if(triggercheck.istriggered)
			{
				// This runs every frame while triggered, so angle drops by 0.5 and distance grows
				// by 0.015 per frame. After 60 frames, the camera point's x offset has grown by
				// 0.9.
				angle-=0.5f;
				distance+=0.015f;
				height=2;
				if(Finishblast.isfinished)
				{
					transform.position = Vector3.Lerp(transform.position, Finishpoint.transform.position, 1 * Time.deltaTime); 
					transform.LookAt(Playerbody.transform);
				}
				else{
					pos = Bodytriggerobj.transform.position;
					Campoint.transform.position =new Vector3(pos.x+distance,pos.y+1.5f,pos.z - 5);
					transform.position = Vector3.Lerp(transform.position, Campoint.transform.position,5 * Time.deltaTime);
					transform.LookAt(Playerbody.transform);
				}
			}
			else if(triggercheck.islongview){
				// Eases angle toward 25 and distance toward 10. The look point below uses fixed
				// offsets, but distance carries over into the trigger view's x offset.
				angle = Mathf.Lerp(angle, 25, 1 * Time.deltaTime);
				distance = Mathf.Lerp(distance, 10, 2.5f * Time.deltaTime);
				height=2;
				if(Finishblast.isfinished)
				{
					transform.LookAt(Playerbody.transform);
				}
				else{
					pos = Bodytriggerobj.transform.position;
					Campoint.transform.position =new Vector3(pos.x-5,pos.y+1.5f,pos.z - 10);
					transform.position = Vector3.Lerp(transform.position, Campoint.transform.position,5 * Time.deltaTime);
					transform.LookAt(Playerbody.transform);
				}
			}
			else{
				pos = Bodytriggerobj.transform.position;
				Campoint.transform.position = new Vector3(pos.x-1.5f,pos.y+1.5f,pos.z - 2.5f);
				transform.position = Vector3.Lerp(transform.position,  Campoint.transform.position,5 * Time.deltaTime);
				transform.LookAt(Playerbody.transform);
			}
		}
	}	
	/// <summary>
	/// Works as a damped follow. Yaw eases toward the player's yaw plus angle, and height eases
	/// toward the player's height plus height. With a player yaw of 0 and an angle of 37, the
	/// target yaw is 37.
	/// </summary>
	void Cam() {
		if(!player) return;
		// Early out if we don't have a target
		
		float wantedRotationAngle = player.eulerAngles.y +angle ;
		float wantedHeight = player.transform.position.y + height;
		
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		
		transform.position = player.position;
		// Backs off along the damped yaw's horizontal forward. y is then overwritten with the
		// damped height, so distance acts only in the x-z plane.
		transform.position -=currentRotation * Vector3.forward * distance;
		
		
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt(player);
		
	}
}
