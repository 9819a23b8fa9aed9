/*
 * Drives a level scene. Awake publishes the instance as Mee, seeds the help flags and switches
 * Levelfail off. Start plays music, resizes the control textures and parks Controls off screen
 * until Makeskiptrue brings them in. Update runs tutorial hint tweens and forwards clicks to the
 * replay, home and pause buttons. OnGUI draws a countdown from the static startTime, gated by
 * Introcam.nowstart and ispaused; Introcam restarts it through ResetTimer.
 */
using UnityEngine;
using System;

public class Leveltarget : MonoBehaviour {

	
	public GameObject Levelfailobj;
	
	public static bool isreset;
	public static bool ispaused;
	
	public Transform Pausesetup;
	
	public int Score;
	public static float  Scoretoassign;
	
	
	public static bool isboost;
	
	public static int count=0;
	
	public int Targettime;
	public static int Timetoassign;
	GameObject helpobj;
	
	public static int levelcount;
	
	public AudioClip[] Audiosounds;
	
	GameObject Skiptexture;
	GameObject Controls;
	
	public GameObject Level1help;
	public GameObject Level2help;
	
	public static Leveltarget Mee;
	public static string Stunthelp="Stunthelp";
	public static string Wheelhelp="Whellhelp";
	public static string Snaphelp="Snaphelp";
	
	
	
	/// <summary>
	/// Only missing keys are written, so a stored value is never overwritten here.
	/// </summary>
	void Initiateit ()
	{
		
	if(!PlayerPrefs.HasKey(Stunthelp))
		{
			PlayerPrefs.SetString(Stunthelp,"false");	
		}
		
		if(!PlayerPrefs.HasKey(Wheelhelp))
		{
			PlayerPrefs.SetString(Wheelhelp,"false");	
		}
		
		if(!PlayerPrefs.HasKey(Snaphelp))
		{
			PlayerPrefs.SetString(Snaphelp,"false");	
		}
	}
	
	void Awake ()
	{
		
		Mee=this;
		Initiateit();
		
		Levelfailobj=GameObject.Find("Levelfail");
		// Levelfail's sequence runs in OnEnable, so it stays off until the component is enabled
		// again.
		Levelfailobj.GetComponent<Levelfail>().enabled=false;
		
		// isreset is set by the pause replay button before reloading, and because it is static it
		// survives the load.
		if(isreset)
		{
			ResetTimer();
		}
		
		audio.playOnAwake=false;
	}
	
	public int Crashestocheck=100000;
	public static int Stunttarget;
	public int Stuntstoperform;
	public static int Noofcrashes;
	
	private RaycastHit hit;
	private Ray ray;
	public static bool skipIt;
	
	
	// Use this for initialization
	void Start () {
	myFont = Resources.Load("calibrib") as Font;
	
	isboost=false;
	count=0;
	audio.clip=Resources.Load("Sounds1/PLAY BG") as AudioClip;
	audio.volume=0.6f;
	audio.Play();
	
	Timetoassign=Targettime;
	countDownSeconds=Targettime;
	Scoretoassign=Score;
	
	ispaused =false;
	
	pausetex=Resources.Load("Pause") as Texture2D;
	
		Level2help=GameObject.Find("Level2help");
		Level2help.SetActive(false);
		
		Level1help=GameObject.Find("Level1help");
		Level1help.SetActive(false);
		
		foreach(Transform child in GameObject.Find("Controls").transform)
		{
			// Each texture's inset size and a 1280x720 reference go into buttoncalculations, which
			// leaves ydashval and zval. Both new sides divide Screen.width, so width and height
			// scale with screen width only.
			Guitexscale.buttoncalculations(child.guiTexture.pixelInset.width,child.guiTexture.pixelInset.height,1280,720);
			
			child.guiTexture.pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
			
			
		}
		
		Controls=GameObject.Find("Controls");
		// GUITexture positions are in viewport units, so x = 100 keeps the controls far off screen
		// until Makeskiptrue or Pausecontinue moves them back to the origin.
		Controls.transform.position=new Vector3(100,0,0);
			
		
		// Skiponceclicked is static, so once the skip has happened, later loads skip the 5 s wait.
		if(SmoothFollowCs.Skiponceclicked)
		{
			Makeskiptrue();
		}
		
		else
		{
			Invoke("Makeskiptrue", 5);	
		}
		
	}
	
	public void Makeskiptrue()
	{
		
		SmoothFollowCs.Mee.Isskipped=true;
		SmoothFollowCs.Skiponceclicked=true;
		SmoothFollowCs.Isintro=false;
		
		// Children are placed in viewport coordinates, such as Accel at 0.8, 0.14 near the lower
		// right and Left at 0.02, 0.03 at the lower left.
		Controls.transform.position=new Vector3(0,0,0);
		
		Controls.transform.FindChild("Accel").transform.position=new Vector3(0.8f,0.14f,10);
			
		Controls.transform.FindChild("Brake").transform.position=new Vector3(0.86f,0.03f,10);
			
		Controls.transform.FindChild("Left").transform.position=new Vector3(0.02f,0.03f,10);
			
		Controls.transform.FindChild("Right").transform.position=new Vector3(0.09f,0.14f,10);
		
		Uihitcontroller.Mee.Enablesets();
		
	}

	
	// Update is called once per frame
	
	void Update () {

		// Substring(5) takes the scene name from its sixth character on, so hints run only where
		// that rest is exactly "1"; a name shorter than five characters makes it throw.
		if(Application.loadedLevelName.Substring(5)=="1")
		{
		if(Introcam.isskiped)
		{
		// count is static and set to 0 in Start. Each value slides the previous hint down to y
		// -1.5 and the next one in, and a branch repeats every frame while count holds.
		if(count==0)
		{
		iTween.MoveTo(GameObject.Find("Accelhelp"),iTween.Hash("y",0.25,"time",0.5f,"delay",2,"easeType","easeOutExpo"));
		}
		if(count==1)
		{
			iTween.MoveTo(GameObject.Find("Accelhelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5f,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Brakehelp"),iTween.Hash("y",0.05,"time",0.5f,"delay",1,"easeType","easeOutExpo"));
		}
		if(count==2)
		{
			iTween.MoveTo(GameObject.Find("Brakehelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5f,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Righthelp"),iTween.Hash("y",0.25,"time",0.5f,"delay",1,"easeType","easeOutExpo"));
		}
		if(count==3)
		{
			iTween.MoveTo(GameObject.Find("Righthelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",0.5f,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Lefthelp"),iTween.Hash("y",0.05,"time",0.5f,"delay",1,"easeType","easeOutExpo"));	
		}
		if(count==4)
		{
			iTween.MoveTo(GameObject.Find("Lefthelp"),iTween.Hash("y",-1.5,"time",0.5f,"delay",0.5f,"easeType","easeInExpo"));		
		}
		// Boosthelp is fully in at 1.0 s and starts out at 4.5 s, so it shows about 3.5 s;
		// clearing isboost makes it one-shot.
		if(isboost)
		{
			iTween.MoveTo(GameObject.Find("Boosthelp"),iTween.Hash("y",0.25,"time",0.5f,"delay",0.5f,"easeType","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Boosthelp"),iTween.Hash("y",-1.5f,"time",0.5f,"delay",4.5f,"easeType","easeInExpo"));			
			isboost=false;
		}
		}
		}
		if(Input.GetMouseButtonDown(0))
		{
			
			clickcontrol(Input.mousePosition);
			
		}
	}
	
	void Changeclip()
	{
	audio.enabled=true;	
	audio.clip=Audiosounds[1];
	audio.Play();	
	}
	
	 /// <summary>
	 /// Each button is tested against its own pixel screen rect, matching Input.mousePosition.
	 /// Application.LoadLevel completes after this frame, so the statements after it still run.
	 /// </summary>
	 void clickcontrol(Vector2 pos)
	{
	
	if(GameObject.Find("LevelReplay").guiTexture.GetScreenRect().Contains(pos))
		{
			
		Application.LoadLevel(Application.loadedLevelName);	
		Time.timeScale=1;
			
			// Introcam.Start on the reloaded scene turns skipIt into isskiped, so the intro ends
			// on its first Update.
			skipIt=true;
			
			// Volume is restored only when not muted, undoing the 0 set by Pause.
			if(!Menu.Ismute)
			{
			AudioListener.volume=1;
			}
		}
		
		if(GameObject.Find("LevelHome").guiTexture.GetScreenRect().Contains(pos))
		{
		Application.LoadLevel("Menu");	
		Time.timeScale=1;	
		
			if(!Menu.Ismute)
			{
			AudioListener.volume=1;
			}
		}
		
		if(GameObject.Find("Pausehome").guiTexture.GetScreenRect().Contains(pos))
		{
			Application.LoadLevel("Menu");	
			Time.timeScale=1;	
		
			if(!Menu.Ismute)
			{
			AudioListener.volume=1;
			}
		}
		
		if(GameObject.Find("Pausereplay").guiTexture.GetScreenRect().Contains(pos))
		{
			
			 isreset=true;
			 
			 triggercheck.savepos=GameObject.Find("Playerpos").transform.position;
			Application.LoadLevel(Application.loadedLevelName);	
			ResetTimer();	
		
			
			
			Time.timeScale=1;
			
			if(!Menu.Ismute)
			{
			AudioListener.volume=1;	
			}
			
		}
		
		if(GameObject.Find("Pausecontinue").guiTexture.GetScreenRect().Contains(pos))
		{
			
			Time.timeScale=1;	
		
			ispaused=false;
			
			GameObject.Find("Pausebg").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
			// Fades the pause backdrop and box, slides the pause buttons to x 1.5 past the right
			// edge, and returns Controls from x = 100 to the origin.
			iTween.FadeTo(GameObject.Find("Pausebg"),iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Pausebox"),iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			
			iTween.MoveTo(GameObject.Find("Pausehome"),iTween.Hash("x",1.5,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausemoregames"),iTween.Hash("x",1.5,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausereplay"),iTween.Hash("x",1.5,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausesound"),iTween.Hash("x",1.5,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			iTween.MoveTo(GameObject.Find("Pausecontinue"),iTween.Hash("x",1.5,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
			
			
			GameObject.Find("Controls").transform.position=new Vector3(0,0,0);
			
			
			if(!Menu.Ismute)
			{
			AudioListener.volume=1;	
			}
			
		}
		
	}
	
	 void OnGUI()
		{
			myStyle.font = myFont;	
			myStyle.normal.textColor = Color.yellow;
			
			
			myStyle.fontSize = Screen.width /30;
			
			
			// Shows the timer only while the level is not finished, outside scenes whose name rest
			// is "0", unpaused and after the intro.
			if(!Finishblast.isfinished&&Application.loadedLevelName.Substring(5)!="0"&&ispaused==false&&Introcam.nowstart==true)
			{	
			
			// Time.time is scaled, so the countdown stops while timeScale is 0. With Targettime 90
			// and 25.3 s elapsed, rest is 64.7, rounds up to 65 and shows 01:05; past zero, -3.2
			// rounds to -3 and shows 00:03.
			var elapsedSeconds=Time.time-startTime;
			restSeconds=countDownSeconds-elapsedSeconds;
				
				roundedRestSeconds=Mathf.CeilToInt(restSeconds);
				
				displaySeconds=Math.Abs(roundedRestSeconds%60);
				displayMinutes=Math.Abs(roundedRestSeconds/60);
				
				text=String.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
				GUI.Label(new Rect(Screen.width/1.18f,Screen.width/48,Screen.width/3.5f,Screen.width/3.5f), text,myStyle);
				
			}
			
		}
		
		public static void ResetTimer()
		{
			startTime=Time.time;	
		}
	
	Texture2D pausetex;
		
	int targetseconds;
	
	public static float startTime=0;
	public static float restSeconds=0;
	public static int roundedRestSeconds=0;
	int displaySeconds=0;
	int displayMinutes=0;
	float countDownSeconds=0;
	
	public void Enablepause(){
	
	}
	
	void Pause()
	{
	AudioListener.volume=0;	
	Time.timeScale=0;	
	}
	
	GUIStyle style = new GUIStyle();
	GUIStyle myStyle=new GUIStyle();
	string text;
	Font myFont;

	/// <summary>
	/// Parks the controls off screen and sets ispaused, which also hides the timer in OnGUI.
	/// </summary>
	public void Disablecontrols()
	{
	Controls.transform.position=new Vector3(100,0,0);		
	ispaused=true;
	Uihitcontroller.Mee.Disablesets();
	}
	
}
