/*
 * Reads screen taps through a camera raycast and routes them by the name of the object hit: pause,
 * resume, replay, home, mute, help and stunt buttons. It also drives the stunt score.
 * Increasescore turns on per-frame scoring from rear-wheel spin, Finishwheeling turns it off, and
 * Showfinishtext adds a bonus and animates a count-up. Score values are static, so they survive
 * scene reloads; the replay paths clear them and related statics on other classes.
 */
using UnityEngine;
using System;

public class Uihitcontroller : MonoBehaviour {

	public Camera Cam;
	private RaycastHit hit;
	public GameObject[] Animsets;
	public int Setnumber=1;
	public static Uihitcontroller Mee;
	public int Animationnumber;
	public GameObject Finishtexts;
	public GameObject[] Finsihtextsary;
	[HideInInspector]
	public static float Stuntscore;
	[HideInInspector]
	public static float Addedscore;
	[HideInInspector]
	public static float Finalscore;
	public GameObject Stuntscoreobj;
	public GameObject Pausesetup;
	public GameObject Pausebutton;
	public GameObject Controls;
	public GameObject Captureobj;
	public GameObject Stunticons;
	/// <summary>
	/// Holds the three child buttons of the active animation set; only one of them is visible at a
	/// time.
	/// </summary>
	GameObject[] Stuntbuttons=new GameObject [3];
	public GameObject Levelfailsetup;
	bool Isincrease;
	public bool Showdown;
	public static int Showtargetcount;
	[HideInInspector]
	public GameObject Targettextures;
	[HideInInspector]
	public GameObject Targettext;
	void Awake(){
		Mee=this;
		Disablesets();
		Stuntscoreobj.GetComponent<TextMesh>().text=""+Stuntscore;
		Isshowing=true;
		Pausesetup.SetActive(false);
		Levelfailsetup.SetActive(false);
		Controls=GameObject.Find("Controls");
		int i=0;
		// Setnumber counts from 1, so set 1 is Animsets[0]; its children fill Stuntbuttons in
		// hierarchy order.
		foreach (Transform ani in Animsets[Setnumber-1].transform){
			Stuntbuttons[i]=ani.gameObject;
			i++;
				}
		// The first call moves showbtn from 0 to 1, so the second collected button is the one
		// shown first.
		Shiftsutnts();
	}
	// Use this for initialization
	void Start () {
		Targettextures=this.transform.FindChild("Target").gameObject;
		Targettext=this.transform.FindChild("Targettext").gameObject;
		Targettextures.SetActive(false);
		Targettext.SetActive(false);
		// Showtargetcount is static and stays at 1 across reloads, so the target panel appears
		// four seconds after only the first load.
		if(Showtargetcount!=1){
			print("Existing");
			Invoke("Showtargettexture",4f);
			Showtargetcount=1;
		}
		Checkmute();

	}


	// Update is called once per frame
	Vector3 Vel;
	float Checkvel;
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray=Cam.ScreenPointToRay(Input.mousePosition);
			// Only colliders within 100 units of the camera can be hit.
			if(Physics.Raycast(ray,out hit,100)){
					Clickcontrol(hit.transform.name);
				}
			}
		if(!Motorcycle_Controller.crash){
			Vel=Motorcycle_Controller.Mee.rearWheel.GetComponent<Rigidbody>().angularVelocity;
			// Only spin about z counts, rounded up from its absolute value: an angular velocity of
			// -15.2 gives 16, which passes the check below.
			Checkvel=Mathf.Ceil(Mathf.Abs(Vel.z));
			if(Isincrease)
			if(Checkvel>15){
				// Adds 20 on every frame the spin stays above 15, and only while Isincrease is on.
				Stuntscore+=20;
				Finalscore=Stuntscore;
				Stuntscoreobj.GetComponent<TextMesh>().text=""+Stuntscore;
			}
		}
	}
	void Clickcontrol(string Hitname)
	{
		// Matches Stuntbutton1 to Stuntbutton10, and the matched number later scales the finish
		// bonus.
		for(int i=1;i<=10;i++)
		if(Hitname=="Stuntbutton"+i)
		{
			Animationnumber=i;
			Motorcycle_Controller.Mee.EnableAnimation();
			Disabletext();
			Showcontrols();
			if(Leveltarget.Mee.Level1help.activeSelf){
				Leveltarget.Mee.Level1help.SetActive(false);
				Time.timeScale=1f;
			}
		}
		if(Hitname=="Level2help")
		{

		}
		else if(Hitname=="Level2helpbutton")
		{
			if(Leveltarget.Mee.Level2help.activeSelf){
				Leveltarget.Mee.Level2help.SetActive(false);
				Time.timeScale=1f;
			}
		}
		else if(Hitname=="Pausebutton")
		{
			// Pausing is refused while either help panel is showing, while the game is already
			// stopped, or after the level is finished.
			if(!Leveltarget.Mee.Level1help.activeSelf)
			if(!Leveltarget.Mee.Level2help.activeSelf)
			if(Time.timeScale!=0f)
			if(!Finishblast.isfinished)
			{
				Pausesetup.SetActive(true);
				Pausebutton.SetActive(false);
				if(Time.timeScale!=0f)
					Time.timeScale=0f;
				Hidecontrolls();
			}
		}
		else if(Hitname=="Continue")
		{
			Time.timeScale=1f;
			Pausesetup.SetActive(false);
			Pausebutton.SetActive(true);
			Showcontrols();
		}
		else if(Hitname=="Replay")
		{
			// Statics outlive LoadLevel, so the shared state is cleared here before the same scene
			// loads again.
			Resetlevel();
			Application.LoadLevel(Application.loadedLevelName);
			//added score
			Finalscore=0;
			Stuntscore=0;
			Addedscore=0;
		}
		else if(Hitname=="Home")
		{
			Time.timeScale=1f;

			Application.LoadLevel("Menu");

		}
		else if(Hitname=="Levelreplay")//try again button
		{
			// Before the finish, only time scale and volume are restored; after it, the shared
			// level state is also reset.
			if(!Finishblast.isfinished)
			{
				Application.LoadLevel(Application.loadedLevelName);
				Time.timeScale=1f;
				if(!Menu.Ismute)
				AudioListener.volume=1f;
			}
			else
			{
				Resetlevel();
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
		else if(Hitname=="Help1" || Hitname=="Help2" ||Hitname=="Help3"){
			Hidetargettextures();
		}
		else if(Hitname=="Moregames")
		{
		}//ads click
		else if(Hitname=="Sound"){
			if(!Menu.Ismute)
			{
				Menu.Ismute=true;
				AudioListener.volume=0f;
			}
			else
			{
				Menu.Ismute=false;
				AudioListener.volume=1f;
			}
			Checkmute();
		}
	}
	void Checkmute()
	{
		if(Menu.Ismute)
			Pausesetup.transform.FindChild("Sound").GetComponent<SpriteRenderer>().sprite=Soundmanager.Mee.Mutetex;
		else
			Pausesetup.transform.FindChild("Sound").GetComponent<SpriteRenderer>().sprite=Soundmanager.Mee.Unmutetex;
	}
	public void Enablesets(){
		for(int i=0;i<Animsets.Length;i++){
			if(i==Setnumber-1){
				Animsets[i].SetActive(true);
			}
			else{
				Animsets[i].SetActive(false);
			}
		}
	}
	public void Disablesets(){
		for(int i=0;i<Animsets.Length;i++){
				Animsets[i].SetActive(false);
		}
	}
	public void Showfinishtext(){
		if(!Motorcycle_Controller.crash)
		{
			// Bonus is the stunt number times 1000: a stunt score of 340 with stunt 3 gives 3000
			// added and 3340 final.
			Addedscore=Animationnumber*1000;
			Finalscore=Stuntscore+Addedscore;
			print("Stunt score"+Stuntscore+" final score"+Finalscore);
			Enabletext();
			// The finish text snaps to x 10, bounces in to 4.5, slides back to 10 at two seconds
			// and jumps to -15 at three.
			iTween.MoveTo(Finishtexts,iTween.Hash("x",10,"time",0,"delay",0,"easetype","easeoutcubic"));
			iTween.MoveTo(Finishtexts,iTween.Hash("x",4.5,"time",0.5f,"delay",0,"easetype","easeOutelastic"));
			iTween.MoveTo(Finishtexts,iTween.Hash("x",10,"time",0.05f,"delay",2,"easetype","easeoutcubic"));
			iTween.MoveTo(Finishtexts,iTween.Hash("x",-15,"time",0,"delay",3,"easetype","easeoutelastic"));
			iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",5.5,"time",0.5f,"delay",0,"easetype","easeOutelastic"));
			// Counts the shown value from the old stunt score up to the final score over 1.25
			// seconds through tweenOnUpdateCallBack.
			iTween.ValueTo(this.gameObject,iTween.Hash("from",Stuntscore,"to",Finalscore,"time",1.25f,"onupdatetarget",this.gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			Stuntscoreobj.GetComponent<TextMesh>().text="";
			iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",-15,"time",0.25f,"delay",2,"easetype","easeoutcubic"));
			iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",10,"time",0,"delay",3,"easetype","easeInExpo"));
			// Clears the text at three seconds, when the slide-out tweens above have finished.
			Invoke("Disabletext",3f);
			Isshowing=true;
			Leveltarget.Stunttarget++;
		}
	}
	public void Finishwheeling(){
		Enabletext();
		iTween.MoveTo(Finishtexts,iTween.Hash("x",-6.5,"time",0.5,"delay",0,"easetype","easeOutelastic"));
		iTween.MoveTo(Finishtexts,iTween.Hash("x",10,"time",0.25,"delay",2,"easetype","easeoutcubic"));
		iTween.MoveTo(Finishtexts,iTween.Hash("x",-15,"time",0f,"delay",3,"easetype","easeInExpo"));
		iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",-15,"time",0.25f,"delay",2,"easetype","easeoutcubic"));
		iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",10,"time",0,"delay",3,"easetype","easeInExpo"));
		Invoke("Disabletext",3f);
		Isincrease=false;
	}
	public void Increasescore(){
		Isincrease=true;
		iTween.MoveTo(Stuntscoreobj,iTween.Hash("x",-5.5,"time",0.5,"delay",0,"easetype","easeOutelastic"));
	}
	void Enabletext(){
		int i=UnityEngine.Random.Range(0,Finsihtextsary.Length);
		for(int j=0;j<Finsihtextsary.Length;j++){
			if(i==j)
				Finsihtextsary[j].SetActive(true);
			else
				Finsihtextsary[j].SetActive(false);
		}
	}
	bool Isshowing;
	public void Disabletext(){
		Isshowing=false;
		// Cancels any pending call, so a manual clear and a scheduled clear do not both run.
		CancelInvoke("Disabletext");
		for(int i=0;i<Finsihtextsary.Length;i++){
			Finsihtextsary[i].SetActive(false);
		}
		Stuntscoreobj.GetComponent<TextMesh>().text="";//for time being
		Stuntscoreobj.transform.position=new Vector3(10,Stuntscoreobj.transform.position.y,Stuntscoreobj.transform.position.z);
	}
	void tweenOnUpdateCallBack( float newValue ){
		Stuntscoreobj.GetComponent<TextMesh>().text=""+(int)newValue;
		// Each tween step sets the stored stunt score to the final score, so later scoring
		// continues from the total.
		Stuntscore=Finalscore;
	}
	public void Hidecontrolls(){
		Controls.SetActive(false);
		Disablesets();
	}
	public void Showcontrols(){
		Controls.SetActive(true);
		Enablesets();
	}
	public void HideBikecontrols(){
		Controls.SetActive(false);
	}
	int showbtn;
	/// <summary>
	/// Cycles the visible button index 0, 1, 2, then back to 0.
	/// </summary>
	public void Shiftsutnts(){
		if(showbtn<2)
		{
			showbtn=showbtn+1;
			Shift(showbtn);
		}
		else
		{
			showbtn=0;
			Shift(showbtn);
		}
	}
	void Shift(int Number){
		for(int i=0;i<Stuntbuttons.Length;i++){
			if(i==Number)
			{
				Stuntbuttons[i].SetActive(true);
			}
			else
			{
				Stuntbuttons[i].SetActive(false);
			}
		}
	}
	void Showtargettexture(){
		Targettextures.SetActive(true);
		// The game stays stopped until one of the Help buttons calls Hidetargettextures.
		Time.timeScale=0f;
	}
	void Hidetargettextures(){
		Targettextures.SetActive(false);
		Time.timeScale=1f;
	}
	/// <summary>
	/// Clears crash and stunt counters, camera intro flags and the saved position held on other
	/// classes.
	/// </summary>
	public void Resetlevel(){
		Leveltarget.Noofcrashes=0;
		Leveltarget.Stunttarget=0;
		Leveltarget.isreset=true;
		SmoothFollowCs.Isintro=true;
		SmoothFollowCs.Skiponceclicked=false;
		triggercheck.savepos=Vector3.zero;
	}
}
