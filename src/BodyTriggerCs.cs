/*
 * Reacts to each trigger the rider's body enters. Level-end markers start completion, Finish ends
 * control, other layers except 15 count as a crash, and help triggers slow or stop time once.
 * Static flags are shared with other scripts, and Start clears only finish and Islevelcompleted.
 * Update watches for clicks on the tutorial's create-level button.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour {

	/// <summary>
	/// Start does not reset this flag, so it stays true until the tutorial click clears it; while
	/// true, non-finish triggers no longer count as crashes.
	/// </summary>
	public static bool EditorlevelComplete = false;
	public static bool finish;
	private bool  nextLevel;
	public  static BodyTriggerCs mee;
	public static bool UserCreatedLevelComple;
    public static  bool Islevelcompleted;
	private GameObject coinEffectObject;
	void Start () {
		Islevelcompleted = false;
		finish = false;
		mee=this;
		coinEffectObject = GameObject.Find("coinParticlesEffect");
	}
	
	void OnTriggerEnter(Collider obj )
	{

		if (obj.name =="LevelComplete_End"  || obj.name == "LevelComplete_End1")
        {
			Islevelcompleted = true;
			// Outside LEVEL_USERS, Levelcomplete runs after 3 seconds and hides every GUITexture
			// under Controls.
			if(Application.loadedLevelName!="LEVEL_USERS")
			{
				EditorlevelComplete = true;
				Invoke( "Levelcomplete", 3.0f );		
			}				
			else		// level editor & FB Downloaded levels
			{
				UserCreatedLevelComple = true;				
				if( Menu.Isdialymode )
				{
					Invoke ( "Dailymodecompleted",3);
				}
				else
				{
					Invoke ( "Downloadedlevel",3);
				}							
			}
        }

        if (obj.tag == "Finish" && !Motorcycle_Controller.crash)
        {

            finish = true;
            Motorcycle_Controller.isControllable = false;
        }
        else if (!Motorcycle_Controller.crash && !EditorlevelComplete)
        {

            // Layer 15 never crashes; because crash is set here, this branch is skipped while
            // crash stays true.
            if (obj.gameObject.layer != 15)
            {

                Motorcycle_Controller.crash = true;
				Leveltarget.count ++;
                print("Now Crash :: "+obj.name );
                // Obstacles parented under Crashes play clip 0 or 1 and anything else plays 2 or
                // 3, because integer Random.Range excludes its upper bound.
                if(obj.transform.parent != null && obj.transform.parent.name == "Crashes"){
                    Soundmanager.Mee.Playclip(Random.Range(0, 2));
                }else {
                    Soundmanager.Mee.Playclip(Random.Range(2, 4));
                }
               
            }
        }

        if (obj.tag == "Stuntmode")
        {
            Motorcycle_Controller.Mee.Showbuttons();
        }

        // A missing key reads as an empty string, so this help shows only after "false" has been
        // stored; writing "true" makes it appear once.
        if (obj.name == "Wheeliehelp" && !Motorcycle_Controller.crash && PlayerPrefs.GetString(Leveltarget.Wheelhelp) == "false" )
        {
			Time.timeScale = 0.0025f;
			Leveltarget.Mee.Level2help.SetActive(true);
			PlayerPrefs.SetString(Leveltarget.Wheelhelp,"true");

        }
        if (obj.name == "Stunthelp" && !Motorcycle_Controller.crash && PlayerPrefs.GetString(Leveltarget.Stunthelp) == "false")
        {
            Time.timeScale = 0;

			PlayerPrefs.SetString(Leveltarget.Stunthelp,"true");
			Uihitcontroller.Mee.HideBikecontrols();
			Leveltarget.Mee.Level1help.SetActive(true);
			print("In stunthelp");
        }

        if (obj.gameObject.tag == "Capture" && !Motorcycle_Controller.crash)
        {
            StartCoroutine(capture.Mee.Capturedata1(false));
        }



	}	

	void Resettime()
	{

		Time.timeScale = 1;
	}
	
	
	public void Levelcomplete()
	{
		foreach(Transform obj1 in  GameObject.Find("Controls").transform)
        {

            obj1.guiTexture.enabled = false;
        }
	}



	void Update(){
		if(Input.GetMouseButtonDown (0))
		{
			clickcontrol(Input.mousePosition);
		}


	}

	void clickcontrol(Vector2 pos)
    {
	if(Application.loadedLevelName == "TutorialScene" && GameObject.Find("createlvlyes") != null)
	{
			if(GameObject.Find("createlvlyes").guiTexture.GetScreenRect().Contains(pos)){
				TutorialCheck.inTutorialMoode = false;				// dont remove this
				EditorlevelComplete = false;
				loading.levelname = "LevelEditor";				
				Application.LoadLevel( "Loading" );
			}
	   }
	}

	public void Dailymodecompleted()
	   {
	}
	public void Downloadedlevel()
	{
	}	
}
