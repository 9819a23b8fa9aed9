/*
 * Runs a screen sequence each time this component is enabled. It hides the pause button, tweens
 * the title and buttons into place, shows Bg after 0.5 s, requests an ad after 1.1 s and freezes
 * time at 1.2 s. It also counts the crash in Leveltarget.Noofcrashes and plays Soundmanager clip
 * 4.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {

	public GameObject Titleobj;
	public GameObject Home;
	public GameObject Replay;
	public GameObject Moregames;
	public GameObject Bg;
	
	// Use this for initialization
	void OnEnable () {
		
		Uihitcontroller.Mee.Pausebutton.SetActive(false);
		Bg.SetActive(false);
		
		
		iTween.MoveTo(Replay,iTween.Hash("y",-0.01,"time",0,"delay",0,"easetype","easeoutbounce"));
		iTween.MoveTo(Titleobj,iTween.Hash("y",2.2,"time",0.25f,"delay",0.1f,"easetype","easeoutbounce"));
		iTween.ScaleTo(Replay,iTween.Hash("x",1,"y",1,"time",0.5f,"delay",0.4f,"easetype","easeoutelastic"));
		iTween.ScaleTo(Home,iTween.Hash("x",1,"y",1,"time",0.35f,"delay",0.45f,"easetype","easeoutelastic"));
		iTween.ScaleTo(Moregames,iTween.Hash("x",1,"y",1,"time",0.35f,"delay",0.45f,"easetype","easeoutelastic"));
		iTween.MoveTo(Moregames,iTween.Hash("y",-1.3,"time",0.5f,"delay",0.5f,"easetype","Linear"));
		iTween.MoveTo(Home,iTween.Hash("y",1.25f,"time",0.5f,"delay",0.5f,"easetype","Linear"));
		
		Invoke("adddelay",1.1f);
		Invoke("Enablebg",0.5f);
		// The latest tween ends at 1.0 s (Moregames: 0.5 s delay plus 0.5 s), so freezing at 1.2 s
		// lets every animation finish. Invoke runs on scaled time, so all three calls must be
		// scheduled before timeScale reaches 0.
		Invoke("pause",1.2f);
		print("++++++++++calling add");
		
		Leveltarget.Noofcrashes++;
		
		this.gameObject.AddComponent<AudioSource>();
		audio.clip=Soundmanager.Mee.Clips[4];
		audio.Play();
	}
	
	void adddelay()
	{
		
		DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);	
		DaldaLorAdsManager.Instance.HideGplus();
		
		print("++++++++++calling add after delay");
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);
		}
	
	}
	
	void clickcontrol(Vector2 pos)
	{
	
	}
	
	void Enablebg()
	{
		Bg.SetActive(true);
	}
	
	void pause()
	{
	Time.timeScale=0;
	}
	
}
