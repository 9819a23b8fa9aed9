/*
 * Runs the level-complete screen. Start slides the panels and buttons in on staggered delays,
 * counts the four score texts up from zero, unlocks the next level, banks a cash reward and clears
 * the shared score statics. Update raycasts on each mouse release and picks an action by the hit
 * object's name: home, next, replay, share, or opening and closing a screenshot view. On level 1,
 * before the snap help has been seen, a Snap hint fades in and the Snaps button pulses through a
 * Snapmin/Snapmax Invoke loop; closing the screenshot view hands that pulse over to Next.
 */
using UnityEngine;

public class Levelcompletenew : MonoBehaviour {
	
	public GameObject Bg;
	public GameObject Title;
	public GameObject Performace;
	public GameObject Levelscore;
	public GameObject Flipscore;
	public GameObject Timebonus;
	public GameObject Totalscore;
	public GameObject Next;
	public GameObject Home;
	public GameObject Replay;
	public GameObject Moregames;
	public GameObject Share;
	public GameObject Sharewats;
	public GameObject Snaps;
	public GameObject Screemshots;
	public GameObject Btns;
	public GameObject Textgroup;
	public GameObject Screenshotbg;
	public GameObject Screenback;
	public GameObject Swipeobj;
	
	public GameObject Snapbg;
	public GameObject Nextbg;
	public GameObject Characters;
	
	public TextMesh Levelscoretxt;
	public TextMesh Flipscoertxt;
	public TextMesh Timebounstxt;
	public TextMesh Totalscoretxt;
	
	private bool Makeclickonnext;
	
	/// <summary>
	/// Static, so it outlives the scene load; Start resets it to false, and Next sets it true only
	/// while the snap help is still unseen.
	/// </summary>
	public static bool Havtopurchase;
	private float score;
	private int scoretoassign;
	/// <summary>
	/// Copy of Uihitcontroller.Finalscore taken in Start before that static is zeroed, so the
	/// screenshot view can still show the level score.
	/// </summary>
	private float levelscore;
	private RaycastHit hit;
	private Ray ray;
	void Start(){
		// The ad is deferred one second through Invoke; a CancelInvoke from the Screenshotback
		// branch within that second would also drop it.
		Invoke("showAdDelay",1f);
		Havtopurchase = false;
		Nextbg.SetActive(false);
		Snapbg.SetActive(false);
		
		// The Snap hint is shown only on level 1 while the stored help flag is the string "false".
		if(PlayerPrefs.GetString(Leveltarget.Snaphelp) == "false" && Menu.Levelnumber == 1){
			Snapbg.SetActive(true);
			// Alpha is set to 0 at once, then fades to 0.4 over one second after a five-second
			// delay; the Snaps press needs alpha above 0.35, which this linear fade reaches at
			// about 5.9 s (0.35 / 0.4 = 0.875 s into the fade).
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype","Linear"));
			iTween.ColorTo(Snapbg,iTween.Hash("alpha",0.4,"time",1,"delay",5,"easetype","Linear"));
			// Starts the Snaps pulse at the same five-second mark; the pulse keeps rescheduling
			// itself until CancelInvoke.
			Invoke("Snapmin",5);
		}
		Swipeobj.SetActive(false);
		iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0,"time",0,"easetype","Linear"));
		// Only x is tweened; delays step up by about 0.1 s so the items arrive one after another.
		iTween.MoveTo(Title,iTween.Hash("x",-0.15f,"time",0.5,"delay",0.25,"easetype","Linear"));
		iTween.MoveTo(Levelscore,iTween.Hash("x",-3.02f,"time",0.5,"delay",0.45,"easetype","Linear"));
		iTween.MoveTo(Flipscore,iTween.Hash("x",-3.50f,"time",0.5,"delay",0.55,"easetype","Linear"));
		iTween.MoveTo(Timebonus,iTween.Hash("x",-3.58f,"time",0.5,"delay",0.65,"easetype","Linear"));
		iTween.MoveTo(Totalscore,iTween.Hash("x",-3.56f,"time",0.5,"delay",0.75,"easetype","Linear"));
		iTween.MoveTo(Home,iTween.Hash("x",-5.7f,"time",0.5,"delay",0.75,"easetype","Linear"));
		iTween.MoveTo(Next,iTween.Hash("x",2.12f,"time",0.5,"delay",0.8,"easetype","Linear"));
		iTween.MoveTo(Replay,iTween.Hash("x",3.38,"time",0.5,"delay",0.9,"easetype","Linear"));
		iTween.MoveTo(Moregames,iTween.Hash("x",4.64f,"time",0.5,"delay",0.99,"easetype","Linear"));
		iTween.MoveTo(Share,iTween.Hash("x",-4.12f,"time",0.5,"delay",0.95,"easetype","Linear"));
		iTween.MoveTo(Sharewats,iTween.Hash("x",-2.56,"time",0.5,"delay",0.95,"easetype","Linear"));
		iTween.MoveTo(Snaps,iTween.Hash("x",5.37f,"time",0.5,"delay",0.95,"easetype","Linear"));
		
		iTween.MoveTo(Levelscoretxt.gameObject,iTween.Hash("x",-2.62f,"time",0.5,"delay",0.55,"easetype","Linear"));
		iTween.MoveTo(Flipscoertxt.gameObject,iTween.Hash("x",-3.1f,"time",0.5,"delay",0.65,"easetype","Linear"));
		iTween.MoveTo(Timebounstxt.gameObject,iTween.Hash("x",-3.1f,"time",0.5,"delay",0.75,"easetype","Linear"));
		iTween.MoveTo(Totalscoretxt.gameObject,iTween.Hash("x",-3.1f,"time",0.5,"delay",0.85,"easetype","Linear"));
		
		// These statics are read elsewhere; Soundmanager.Start, for one, plays the intro bike
		// sound when Isintro is true.
		SmoothFollowCs.Skiponceclicked = false;
		SmoothFollowCs.Isintro = true;
		Menu.islevelcomplete = true;
		
		
		// Unlocks one more level only when this level is the highest unlocked: with 3 unlocked,
		// clearing level 3 gives 4, while replaying level 2 leaves it at 3.
		if(Menu.Levelnumber >= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) + 1);
		}
		
		
		// The four count-ups start one second apart (delays 1, 2, 3, 4). Their target values are
		// boxed into the hash now, so zeroing the statics further down does not change them.
		iTween.ValueTo (Levelscoretxt.gameObject, iTween.Hash (
			"from", 0,
			"to", Uihitcontroller.Finalscore,
			"time", 1, 
			"delay",1, 
			"onupdatetarget", this.gameObject, 
			"onupdate", "tweenOnUpdateCallBack1", 
			"easetype", iTween.EaseType.easeOutQuad)
		);
		iTween.ValueTo (Flipscoertxt.gameObject, iTween.Hash (
			"from", 0,
			"to", Motorcycle_Controller.score,
			"time", 1, 
			"delay",2, 
			"onupdatetarget", this.gameObject, 
			"onupdate", "tweenOnUpdateCallBack2", 
			"easetype", iTween.EaseType.easeOutQuad)
		);
		iTween.ValueTo (Timebounstxt.gameObject, iTween.Hash (
			"from", 0,
			"to",1000,
			"time", 1, 
			"delay",3, 
			"onupdatetarget", this.gameObject, 
			"onupdate", "tweenOnUpdateCallBack3", 
			"easetype", iTween.EaseType.easeOutQuad)
		);
		iTween.ValueTo (Totalscoretxt.gameObject, iTween.Hash (
			"from", 0,
			"to",Leveltarget.Scoretoassign + Motorcycle_Controller.score + Uihitcontroller.Finalscore,
			"time", 1, 
			"delay",4, 
			"onupdatetarget", this.gameObject, 
			"onupdate", "tweenOnUpdateCallBack4", 
			"easetype", iTween.EaseType.easeOutQuad)
		);
		
		audio.Play();
		Uihitcontroller.Mee.Resetlevel();
		
		
		// The cash reward is a quarter of the summed score, rounded up: 500 + 300 + 201 = 1001
		// gives 250.25, so 251 is added to Earnedcash.
		score = (Leveltarget.Scoretoassign + Motorcycle_Controller.score + Uihitcontroller.Finalscore) / 4f;
		scoretoassign = Mathf.CeilToInt(score);
		print("Score to assign" + scoretoassign);
		PlayerPrefs.SetInt(gameEnum.Earnedcash, PlayerPrefs.GetInt(gameEnum.Earnedcash) + scoretoassign);
		
		levelscore = Uihitcontroller.Finalscore;
		// Zeroed only after every read above, including the tween targets and the reward.
		Uihitcontroller.Finalscore = 0;
		Uihitcontroller.Stuntscore = 0;
		Uihitcontroller.Addedscore = 0;
	}
	
	/// <summary>
	/// Runs once, through the Invoke in Start.
	/// </summary>
	private void showAdDelay()
	{
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		DaldaLorAdsManager.Instance.HideGplus ();
	}
	
	/// <summary>
	/// iTween ValueTo calls these each frame with the current tweened int; each one writes a single
	/// text mesh.
	/// </summary>
	private void tweenOnUpdateCallBack1(int newValue) {
		Levelscoretxt.text = ""+newValue;
	}
	private void tweenOnUpdateCallBack2(int newValue) {
		Flipscoertxt.text = ""+newValue;
	}
	private void tweenOnUpdateCallBack3(int newValue) {
		Timebounstxt.text = ""+newValue;
	}
	private void tweenOnUpdateCallBack4(int newValue) {
		Totalscoretxt.text = ""+newValue;
	}
	void Update () {
		// Acts on button release. A 100-unit raycast from the main camera picks the object, and
		// the branch is chosen by its GameObject name, so each button's scene name must match
		// these strings.
		if (Input.GetMouseButtonUp(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		    if (Physics.Raycast(ray, out hit, 100)) {
		    	if(hit.transform.name == "Home"){
		    		// Press feedback: the button shrinks, then scales back after 0.12 s; the scene
		    		// load waits 0.2 s so the tween is seen.
		    		iTween.ScaleTo(GameObject.Find("Home"),iTween.Hash("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Home"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
					Invoke("LoadMenuScene",0.2f);
					// Leaving by Home marks the snap help as seen, so the hint does not appear
					// again.
					if(PlayerPrefs.GetString(Leveltarget.Snaphelp) == "false"){
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");
					}
				}else if(hit.transform.name == "Next"){
					iTween.ScaleTo(GameObject.Find("Next"),iTween.Hash("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Next"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
					print("Hitting");
					Invoke("LoadMenuScene",0.2f);
		    		
					// Next also loads the Menu scene; only the first time, while the help is
					// unseen, does it also set Havtopurchase.
					if(PlayerPrefs.GetString(Leveltarget.Snaphelp) == "false"){
						PlayerPrefs.SetString(Leveltarget.Snaphelp,"true");
						Havtopurchase = true;
					}
				}else if(hit.transform.name == "Replay"){
		    		iTween.ScaleTo(GameObject.Find("Replay"),iTween.Hash("x",0.8,"y",0.8,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Replay"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
					loading.levelname = "Mylevel";
					Invoke("LoadLoadingScene",0.2f);
				}
				else if(hit.transform.name == "Snaps"){
					// Ignored until Snapbg's material alpha is above 0.35; see the fade in Start.
					if(Snapbg.transform.renderer.material.color.a > 0.35f){
						iTween.ScaleTo(GameObject.Find("Snaps"),iTween.Hash("x",0.9,"y",0.9,"time",0.5));
						iTween.ScaleTo(GameObject.Find("Snaps"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
			    		// Opens the screenshot view: hides buttons, text and characters, then
			    		// after 0.5 s slides Screemshots to x 0 and Screenback to y 3 and fades in
			    		// the backdrop.
			    		Swipeobj.SetActive(true);
			    		Btns.SetActive(false);
			    		Textgroup.SetActive(false);
			    		Characters.SetActive(false);
			    		iTween.MoveTo(Screemshots,iTween.Hash("x",0,"time",0.5,"easetype","Linear","delay",0.5));
			    		iTween.MoveTo(Screenback,iTween.Hash("y",3,"time",0.5,"delay",0.5,"easetype","Linear"));
			    		iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0.45,"time",0.5,"easetype","Linear","delay",0.5));
						
						// On the help path, Snaps drops to sorting order 0 and Nextbg is shown.
						if(PlayerPrefs.GetString(Leveltarget.Snaphelp) == "false"){
							Makeclickonnext = true;
							Snaps.GetComponent<SpriteRenderer>().sortingOrder = 0;
							Nextbg.SetActive(true);
						}
						
						// Writes the final values directly, so the texts are complete even if the
						// count-up tweens are unfinished; levelscore is used because Finalscore is
						// already 0.
						Levelscoretxt.text = "" + levelscore;
						Flipscoertxt.text = "" + Motorcycle_Controller.score;
						Timebounstxt.text = "" + 1000;
						Totalscoretxt.text = "" + (Leveltarget.Scoretoassign + Motorcycle_Controller.score + levelscore);
					}
				}else if(hit.transform.name == "Screenshotback"){
					iTween.ScaleTo(GameObject.Find("Screenshotback"),iTween.Hash("x",0.9,"y",0.9,"time",0.5));
					iTween.ScaleTo(GameObject.Find("Screenshotback"),iTween.Hash("x",1,"y",1,"time",0.5,"delay",0.12));
		    		Btns.SetActive(true);
		    		Textgroup.SetActive(true);
		    		Swipeobj.SetActive(false);
		    		Characters.SetActive(true);
			    	// Reverses the open: Screemshots slides out to x 30 and Screenback to y 10.
			    	iTween.MoveTo(Screemshots,iTween.Hash("x",30,"time",0.35,"easetype","Linear"));
			    	iTween.MoveTo(Screenback,iTween.Hash("y",10,"time",0.05,"delay",0,"easetype","Linear"));
			    	iTween.ColorTo(Screenshotbg,iTween.Hash("alpha",0,"time",0.5,"easetype","Linear"));
					
					// Snapbg is still active only on the help path. This hides it, keeps the
					// characters hidden and moves the pulse from Snaps to Next.
					if(Snapbg.activeSelf){
						Characters.SetActive(false);
						Snapbg.SetActive(false);
						iTween.ColorTo(Snapbg,iTween.Hash("alpha",0,"time",0,"easetype","Linear"));
						iTween.ColorTo(Nextbg,iTween.Hash("alpha",0.3,"time",1.5,"easetype","Linear"));
						// CancelInvoke stops every pending Invoke on this component, which ends
						// the Snapmin/Snapmax loop before Nextmin starts the Next loop.
						CancelInvoke();
						Nextmin();
					}
					
				}else if(hit.transform.name == "Share"){
					Debug.Log("Share");
					DaldaLorAdsManager.Instance.Share ();
				}else if(hit.transform.name == "Sharewats"){
					Debug.Log("Sharewats");
					DaldaLorAdsManager.Instance.Share ();
				}else if(hit.transform.name == "Moregames"){
					Debug.Log("Moregames");
				}
		    }
		}
	}
	
	/// <summary>
	/// Snapmin and Snapmax call each other every 0.5 s, scaling Snaps between 0.8 and 1.1, with no
	/// end condition of their own.
	/// </summary>
	private void Snapmin(){
		iTween.ScaleTo(Snaps,iTween.Hash("x",0.8,"y",0.8,"time",0.5,"easetype","Linear"));
		Invoke("Snapmax",0.5f);
	}
	
	private void Snapmax(){
		iTween.ScaleTo(Snaps,iTween.Hash("x",1.1,"y",1.1,"time",0.5,"easetype","Linear"));
		Invoke("Snapmin",0.5f);
	}
	/// <summary>
	/// Same loop for Next: Nextmin scales it up to 1.15 and Nextmax down to 0.75.
	/// </summary>
	private void Nextmax(){
		iTween.ScaleTo(Next,iTween.Hash("x",0.75,"y",0.75,"time",0.5,"easetype","Linear"));
		Invoke("Nextmin",0.5f);
	}
	
	private void Nextmin(){
		iTween.ScaleTo(Next,iTween.Hash("x",1.15,"y",1.15,"time",0.5,"easetype","Linear"));
		Invoke("Nextmax",0.5f);
	}
	
	private void LoadMenuScene(){
		Application.LoadLevel("Menu");
	}
	
	private void LoadLoadingScene(){
		Application.LoadLevel("Loading");
	}
}
