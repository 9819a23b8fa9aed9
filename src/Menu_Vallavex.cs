/*
 * Runs the main menu scene. On load it sizes every child GUITexture to the screen width, reads
 * saved coins and daily-challenge timing from PlayerPrefs, and chooses the first page to open from
 * static flags left by earlier scenes (Menu.islevelcomplete, Levelcompletenew.Havtopurchase and
 * count). The public static Up/Down methods slide, fade and scale scene objects looked up by name
 * with iTween. They also set static flags such as InMenuActive and InUserlvlActive that any script
 * can read. Update polls taps and hit-tests them against two buttons. userlvlUp and userlvlDown
 * use Slidercontrol, so Start must run in this scene before either is called.
 */
using UnityEngine;

public class Menu_Vallavex : MonoBehaviour
{
	public GameObject menu, menubg, settings, userlvlpage, levelSelectionPage, 
						storePage, settingsPage, upgradePage, downloadpage, dailychallange, createlvl1, selectthemepage;
	/// <summary>
	/// Start fills these from each page root. allscreens holds every GUITexture under this object,
	/// and it is the set that resolutionIndependent resizes.
	/// </summary>
	private GUITexture[] menutextures, 
							menubgtexture,
						settingstextures,
						userlvltexture,
						allscreens,
						levelSelTextures,
						storePageTextures,
						settingsPageTextures,
						upgradePageTextures,
						downloadpagetexture,
						dailychallangetextures,
						createlvl1textures,
						selectthemetexture;
	/// <summary>
	/// Scratch values shared by the resolution helpers. buttoncalculations fills them for one
	/// texture at a time, and resolutionIndependent reads ydashval and zval straight afterwards.
	/// </summary>
	private float xval, xdashval, ydashval, zval;
	/// <summary>
	/// Set to Screen.width when the menu, store or upgrade page opens or the daily popup closes.
	/// Set to -10 when the user-level page or daily popup opens, or when the menu goes down.
	/// </summary>
	private static int morecoinposs;
	
	/// <summary>
	/// Static page-state flags. They are set only by the Up/Down methods and by Start, and they
	/// survive scene reloads.
	/// </summary>
	public static bool	InMenuActive,
						InOptionsActive,
						InUserlvlActive, Inselectthemeactive,
						downloadlvlactive;
	public GUIStyle storebar;

	/// <summary>
	/// The saved Earnedcash integer, read once in Start and kept as text for display.
	/// </summary>
	public static string coinsformenu;
	/// <summary>
	/// Static handle to the running instance, assigned in Start.
	/// </summary>
	public static Menu_Vallavex mee;
	
	/// <summary>
	/// Assigned only in Start. userlvlUp and userlvlDown dereference it, so calling them before
	/// Start throws.
	/// </summary>
	static GameObject Slidercontrol;

    public GameObject Upgraderestrict;


    /// <summary>
    /// Static, so it survives scene reloads. It is zero only on the first Start in a run, which is
    /// when the delayed Late intro plays. Start then sets it to 1.
    /// </summary>
    public static int count;
	
	/// <summary>
	/// Runs before Start. It hides SelectLevelBg instantly and counts menu loads for the no-ads
	/// alert.
	/// </summary>
	void Awake(){
		iTween.FadeTo (GameObject.Find ("SelectLevelBg"), iTween.Hash ("alpha", 0, "time",0));
        // Every third load shows the alert and resets the count. For example, the counter goes 0
        // to 1, then 2, then 3, which shows the alert and sets it back to 0.
        NativeAlertExample.adsshowtimes++;
       if ( NativeAlertExample.adsshowtimes >= 3)
       {
           NativeAlertExample.noadsShowAlert();
           NativeAlertExample.adsshowtimes = 0;
       }
	}
    public static string CurrentPage = null;

	void Start()
	{
        CurrentPage = "menu";
        iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0, "time", 0));
		iTween.FadeTo (GameObject.Find ("Cube2"), iTween.Hash ("alpha", 0, "time", 0));
		
		Invoke ("OnGUI", 1.0f);
		mee = this;

		// Looked up once here and shared by the static user-level methods.
		Slidercontrol = GameObject.Find("sliderVertical");
		
		morecoinposs = -10;
		InUserlvlActive = true;
		Inselectthemeactive = false;
		downloadlvlactive = false;
		
		storebar.fontSize = Screen.width/40;
		
		// The child textures are collected before resolutionIndependent runs, because that method
		// iterates allscreens.
		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
		menubgtexture = menubg.transform.GetComponentsInChildren<GUITexture>();
		settingstextures = settings.transform.GetComponentsInChildren<GUITexture>();
		userlvltexture = userlvlpage.transform.GetComponentsInChildren<GUITexture>();
		levelSelTextures = levelSelectionPage.transform.GetComponentsInChildren<GUITexture>();
		storePageTextures = storePage.transform.GetComponentsInChildren<GUITexture>();
		settingsPageTextures = settingsPage.transform.GetComponentsInChildren<GUITexture>();
		upgradePageTextures = upgradePage.transform.GetComponentsInChildren<GUITexture>();
		
		downloadpagetexture = downloadpage.transform.GetComponentsInChildren<GUITexture>();
		dailychallangetextures = dailychallange.transform.GetComponentsInChildren<GUITexture>();
		createlvl1textures = createlvl1.transform.GetComponentsInChildren<GUITexture>();
		selectthemetexture = selectthemepage.transform.GetComponentsInChildren<GUITexture>();

		allscreens = transform.GetComponentsInChildren<GUITexture>();

		// Must follow the GetComponentsInChildren calls above; otherwise allscreens is still null.
		resolutionIndependent();

		coinsformenu = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		iTween.FadeTo (GameObject.Find ("startblack").gameObject, iTween.Hash ("alpha", 0, "time", 1.2f, "delay", 0.1, "easetype", "easeInExpo"));

		// Must be found before validateDailyChallange, which writes to this text.
		dailyTimerText = GameObject.Find("DailyChallangeTimer").guiText;
		dailyTimerText.fontSize = Screen.width / 60;
		validateDailyChallange();
		
		// Chooses the opening page. After a completed level the upgrade page opens. On the very
		// first load the normal menu comes up after 0.6 s. On any later return, menu page two
		// opens with its four main buttons faded out.
		if (Menu.islevelcomplete)
		{
            // With no pending purchase, the upgrade page comes up, the menu page goes down and the
            // restriction overlay stays hidden.
            if (!Levelcompletenew.Havtopurchase)
            {
                Menu_Bramevo.Overtween();
                upgradePageUp();
                Menu_Bramevo.MenuPageDown();

                iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0f, "time", 0.8f, "delay", 0.2, "easetype", "easeOutExpo"));
                Upgraderestrict.SetActive(false);
            }
            else
            {
                print("In if");
                Menu_Bramevo.Overtween();
                upgradePageUp();
                iTween.FadeTo(GameObject.Find("userblack").gameObject, iTween.Hash("alpha", 0f, "time", 0, "delay", 0, "easetype", "easeOutExpo"));
                // The character at index 1 of the saved Bikesunlocked string decides whether the
                // restriction overlay shows. For example, "10" shows it and "11" hides it. A
                // string shorter than two characters throws IndexOutOfRangeException here.
                string bikeedec = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
                char[] bikeupgradevalue = bikeedec.ToCharArray();
                if (bikeupgradevalue[1] != '1')
                {
                    Upgraderestrict.SetActive(true);
                    iTween.FadeTo(Upgraderestrict, iTween.Hash("alpha", 1, "time", 1, "easetype", "Linear"));
                    iTween.FadeTo(GameObject.Find("Bike1"), iTween.Hash("alpha", 0.05, "time", 0.5, "delay", 0.5));
                    iTween.FadeTo(GameObject.Find("Bike2"), iTween.Hash("alpha", 2, "time", 1, "delay", 1));
                }
                else {
                    Upgraderestrict.SetActive(false);
                }
                // Menu.islevelcomplete is cleared only in this purchase branch; the branch above
                // leaves it set.
                Menu.islevelcomplete = false;
                
            }
		}
		else if(count == 0)
		{
			// Late runs MenuUp and fades out the black cover after a short wait, so the first menu
			// tween starts once the fade-in from startblack is under way.
			Invoke("Late", 0.6f);
            Upgraderestrict.SetActive(false);
		}
		else
		{
			// Later returns to the menu skip the intro and go to the second menu page with its
			// buttons hidden.
			Menu_Bramevo.Overtween();
			Menu_Bramevo.MenuPageUp2();
			
            iTween.FadeTo(GameObject.Find("UpgradeBtn"), iTween.Hash("alpha", 0, "time", 0));
            iTween.FadeTo(GameObject.Find("PlaylvlBtn"), iTween.Hash("alpha", 0, "time", 0));
            iTween.FadeTo(GameObject.Find("DialyChallengeBtn"), iTween.Hash("alpha", 0, "time", 0));
            iTween.FadeTo(GameObject.Find("UserlvlBtn"), iTween.Hash("alpha", 0, "time", 0));
            iTween.FadeTo (GameObject.Find ("userblack").gameObject, iTween.Hash ("alpha", 0f, "time", 0.8f, "delay",0.2,"easetype", "easeOutExpo"));
            Upgraderestrict.SetActive(false);
		}
		// Set after the branch, so only the first Start in a run sees zero.
		count = 1;
		print("in menu "  +InMenuActive);
		print("in InOptionsActive "  +InOptionsActive);
		print("in InUserlvlActive "  +InUserlvlActive);
		print("in Inselectthemeactive "  +Inselectthemeactive);
		print("in downloadlvlactive "  +downloadlvlactive);
		// Each Start ends with the settings page lowered, whichever branch ran.
		SettingBack();
	}
	
	void SettingBack(){
		Menu_Bramevo.SettingsPageDown();
	}
	/// <summary>
	/// Invoked by name from Start after 0.6 s.
	/// </summary>
	void Late(){
		MenuUp();
		iTween.FadeTo (GameObject.Find ("userblack").gameObject, iTween.Hash ("alpha", 0f, "time", 0.8f, "delay",0.2,"easetype", "easeOutExpo"));
	}
	void Late1(){
		iTween.FadeTo (GameObject.Find ("userblack").gameObject, iTween.Hash ("alpha", 0f, "time", 0.8f, "delay",0.2,"easetype", "easeOutExpo"));
	}

   


	void Update()
	{
		// Only the frame the left button or touch goes down is handled, so holding does not repeat
		// the action.
		if (Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}		
	}


	
	
	
	/// <summary>
	/// Both screen rects use the same bottom-left pixel origin as Input.mousePosition. The two
	/// checks are independent ifs, so a point inside both rects would trigger both actions.
	/// </summary>
	void BtnClicks(Vector2 position)
	{
		if(GameObject.Find("Noads").guiTexture.GetScreenRect().Contains(position))
		{
			print("noads");
            // Starts a purchase of the first SKU in the shared allSkus list.
            GoogleIAB.purchaseProduct(DaldaLorInApps.Instance.allSkus[0]);
            
		}
		if(GameObject.Find("rateus").guiTexture.GetScreenRect().Contains(position))
		{
			print("Rateus");
			
			Application.OpenURL("market://details?id=com.example.moto");
		}


	}
	
	void Userlvlout()
	{
		userlvlDown();
	}
	
	
	void OnGUI()
	{
	}
	
	
	#region Tween Methods
	
	
	/// <summary>
	/// Slides the upgrade page and vehicle into view, moves the two corner buttons aside, collapses
	/// the Choose labels with staggered delays, and moves the camera. Menu.Mee must be assigned
	/// before the call, because Setstorepos is invoked through it.
	/// </summary>
	public static void upgradePageUp()
	{
		// Same every-third-call rule as the ads counter in Awake.
		NativeAlertExample.gunsshowtimes++;
        if (NativeAlertExample.gunsshowtimes >= 3)
        {
            NativeAlertExample.ShowAlert();
            NativeAlertExample.gunsshowtimes = 0;
        }

       
        iTween.MoveTo(GameObject.Find("Noads"), iTween.Hash("x", 1.54, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        iTween.MoveTo(GameObject.Find("rateus"), iTween.Hash("x", 1.54, "time", 1, "delay", 0.1f, "easetype", iTween.EaseType.linear));
        
		print("vehicle ");
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject, iTween.Hash("y", 0.31, "time", 0.6f, "delay",0.3,"easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("Vehicle").gameObject, iTween.Hash("x", 0.53, "y", 0.7, "time", 1f, "delay", 0.3, "easetype", "easeOutExpo"));

		iTween.FadeTo (GameObject.Find ("CostBg"), iTween.Hash ("alpha", 1, "time", 0.5));
		iTween.FadeTo (GameObject.Find ("Bikedetails"), iTween.Hash ("alpha", 1, "time", 0.1));
		iTween.FadeTo (GameObject.Find ("SelectLevelBg"), iTween.Hash ("alpha", 0, "time", 0.5));
		
		// The delays step from 0.6 s to 1.0 s, so the labels collapse one after another.
		iTween.ScaleTo (GameObject.Find ("ChooseBike"), iTween.Hash ("x", 0, "y", 0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("ChooseHelmat"), iTween.Hash ("x", 0, "y", 0.03, "time", 0.6,"delay",0.7));
		iTween.ScaleTo (GameObject.Find ("ChooseJacket"), iTween.Hash ("x", 0, "y", 0.03, "time", 0.7,"delay",0.8));
		iTween.ScaleTo (GameObject.Find ("ChoosePants"), iTween.Hash ("x", 0, "y", 0.03, "time", 0.8,"delay",0.9));
		iTween.ScaleTo (GameObject.Find ("ChoosePack"), iTween.Hash ("x", 0, "y", 0.03, "time", 0.9,"delay",1d));
		
		iTween.ScaleTo (GameObject.Find ("Bike1"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.8,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike2"), iTween.Hash ("x",-0.03, "y",-0.03, "time", 0.9, "delay",0.8));
		iTween.ScaleTo (GameObject.Find ("Bike3"), iTween.Hash ("x", -0.03, "y", -0.03, "time",1d,"delay",1d));
		
		iTween.ScaleTo (GameObject.Find ("Bike4"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike5"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike6"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike7"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike8"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));
		iTween.ScaleTo (GameObject.Find ("Bike9"), iTween.Hash ("x", -0.03, "y", -0.03, "time", 0.5,"delay",0.6));

		iTween.FadeTo (GameObject.Find ("TitleName"), iTween.Hash ("alpha", 0, "time", 0.3));
		iTween.MoveTo (GameObject.Find ("Main Camera"), iTween.Hash ("x", -0.8509593, "z", -10.5717, "time", 2));
		iTween.MoveTo (GameObject.Find ("upgradeTitleBoard"), iTween.Hash ("y", 0.96, "time", 1));


		
		//star pos
		Menu.Mee.Setstorepos();
		
	}
	/// <summary>
	/// Reverses part of upgradePageUp. The page drops to y -10 after 0.35 s, the title fades back
	/// in, and Menu.Mee restores the star positions and moves Cost out to y 15.
	/// </summary>
	public static void upgradePageDown()
	{
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject, iTween.Hash("y", -10, "time", 0.8f, "delay",0.35, "easetype", "easeOutExpo"));
		iTween.FadeTo (GameObject.Find ("TitleName"), iTween.Hash ("alpha", 1, "time", 0.3,"delay",0.35));
		
		
		//star pos
		Menu.Mee.Restorestorepos();
		iTween.MoveTo(Menu.Mee.Cost.gameObject, iTween.Hash("y", 15, "time", 0.5, "easetype", "Linear"));	
	}
	
	/// <summary>
	/// Slides the store page up and fades the two buy buttons to different alphas.
	/// </summary>
	public static void storePageUp()
	{
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y", 0.3, "time", 0.8f, "delay",0.2,"easetype", "easeOutExpo"));
		iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay",0, "easetype", "easeInExpo"));
		iTween.FadeTo(GameObject.Find("buyCoinsNewBtn").gameObject, iTween.Hash("alpha", 0.2, "time", 0.5f, "delay",0, "easetype", "easeInExpo"));
		
		
		// The second ScaleTo starts 0.12 s after the first and targets 0.03 instead of 0.01.
		iTween.ScaleTo(GameObject.Find("buyCoinsNewBtn"), iTween.Hash("x", 0.01, "y", 0.01, "time", 0.5));	
		iTween.ScaleTo(GameObject.Find("buyCoinsNewBtn"), iTween.Hash("x", 0.03, "y", 0.03, "time", 0.5, "delay",0.12));
		
		// With islocal set, these y targets are relative to the parent page.
		iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject, iTween.Hash("y", -0.4, "time", 0.8f, "delay",0.3,"easetype", "easeOutExpo","islocal",true));
		iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject, iTween.Hash("y", 0.46, "time", 0.8f, "delay",0.3,"easetype", "easeOutExpo","islocal",true));
		
		
	}
	
	public static void storePageDown()
	{
		iTween.MoveTo(GameObject.Find("StorePage").gameObject, iTween.Hash("y", -0.8, "time", 0.8f, "delay",0.3,"easetype", "easeOutExpo"));
	}
	
	/// <summary>
	/// Paired with settingsPageDown: the page goes to y 0.3 or y -0.8, and Cube to alpha 0.3 or 0.
	/// </summary>
	public static void settingsPageUp()
	{
		iTween.MoveTo(GameObject.Find("SettingsPageBribevia").gameObject, iTween.Hash("y", 0.3, "time", 0.8f, "delay",0.2,"easetype", "easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0.3, "time", 0.5));
		
		iTween.MoveTo(GameObject.Find("SoundBtn"), iTween.Hash("y", 0.11, "time", 1,  "delay",0.6));		
	}
	
	public static void settingsPageDown()
	{
		iTween.MoveTo(GameObject.Find("SettingsPageBribevia").gameObject, iTween.Hash("y", -0.8, "time", 0.8f, "delay",0.4,"easetype", "easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0, "time", 0.5));
		
		iTween.MoveTo(GameObject.Find("SoundBtn"), iTween.Hash("y", -1.5, "time", 1,  "delay",0.6));		
	}
	
	public static void levelSelectionUp()
	{
		Menu_Bramevo.LevelSelectionUp();
	}
	
	public static void levelSelectionDown()
	{
		
		iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject, iTween.Hash("y", -0.8, "time", 0.5f, "delay",1,"easetype", "easeOutExpo"));
		iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0, "time", 0.5));
	}
	
	/// <summary>
	/// Shows the vertical slider together with the user-level page and marks that page active.
	/// </summary>
	public static void userlvlUp()
	{
		InUserlvlActive = true;
		morecoinposs = -10;
		Slidercontrol.SetActive(true);
		iTween.MoveTo ( GameObject.Find("UserlvlPage").gameObject, iTween.Hash ("x", 0, "time", 0.6f, "delay",0.2,"easetype", "easeOutExpo"));
		
	}
	
	
	/// <summary>
	/// Hides the slider and slides the user-level page off to x -2.2.
	/// </summary>
	public static void userlvlDown()
	{
		InUserlvlActive = false;

		Slidercontrol.SetActive (false);
		iTween.MoveTo ( GameObject.Find ("UserlvlPage").gameObject, iTween.Hash ("x", -2.2f, "time", 1.2f, "delay", 0.05, "easetype", "easeInExpo"));
		print("Is exists");
	}
	
	
	
	/// <summary>
	/// Delegates the tweens to Menu_Bramevo and only sets InMenuActive and morecoinposs here.
	/// </summary>
	public static void MenuUp()
	{
		InMenuActive = true;
		morecoinposs = Screen.width;
		Menu_Bramevo.MenuPageUp();
		
		Menu_Bramevo.CamTween();
		
	}
	
	public static void MenuDown()
	{
		morecoinposs = -10;
		InMenuActive = false;
	}
	
	
	/// <summary>
	/// The horizontal slider snaps into place with time 0, while the page and blur background tween
	/// in.
	/// </summary>
	public static void DownloadlvlUp()
	{
		downloadlvlactive = true;
		iTween.FadeTo ( GameObject.Find ("Downloadblurbg").gameObject, iTween.Hash ("alpha", 0.5f, "time",1.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("DownloadlvPage").gameObject, iTween.Hash ("y", 0, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("sliderHorizontal").gameObject, iTween.Hash ("y", -5.815f, "time", 0.0f, "delay",0,"easetype", "easeOutExpo"));
	}
	/// <summary>
	/// An instance method, unlike most of the Up/Down methods, so callers need an instance such as
	/// mee.
	/// </summary>
	public void DownloadlvlDown()
	{
		downloadlvlactive = false;
		iTween.FadeTo ( GameObject.Find ("Downloadblurbg").gameObject, iTween.Hash ("alpha", 0, "time", 0.5f, "delay",0.01,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("DownloadlvPage").gameObject, iTween.Hash ("y", -1.083333, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("sliderHorizontal").gameObject, iTween.Hash ("y", -5.9, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
		
	}
	
	
	/// <summary>
	/// Same pattern as DownloadlvlUp, applied to the create page and its slider.
	/// </summary>
	public static void CreatelvlUp()
	{
		iTween.FadeTo ( GameObject.Find ("Creteblurbg").gameObject, iTween.Hash ("alpha", 0.5f, "time",1.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("CreatePage1").gameObject, iTween.Hash ("y", 0, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("slidercreateHorizontal").gameObject, iTween.Hash ("y", -9.105f, "time", 0.0f, "delay",0,"easetype", "easeOutExpo"));
	}
	
	
	public static void CreatelvlDown()
	{
		iTween.FadeTo ( GameObject.Find ("Creteblurbg").gameObject, iTween.Hash ("alpha", 0f, "time", 0.5f, "delay",0.01,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("CreatePage1").gameObject, iTween.Hash ("y", -1.08, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find ("slidercreateHorizontal").gameObject, iTween.Hash ("y", -10.105f, "time", 0.8f, "delay",0.05,"easetype", "easeOutExpo"));
	}

	public static void OptionsUp()
	{
		InOptionsActive = true;
		Menu_Bramevo.SettingsPageUp();

	}
	
	public static void OptionsDown()
	{
		InOptionsActive = false;
	}
	
	/// <summary>
	/// An instance method, while its counterpart DailychallangeDown is static. It scales the popup
	/// open with a spring ease and dims the screen with Cube.
	/// </summary>
	public void DailychallangeUp()
	{
		morecoinposs = -10;
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject, iTween.Hash( "x", 0.55, "y", 0.6, "time", 0.4, "delay",0.05 , "easetype", "spring"));
		iTween.FadeTo(GameObject.Find("Cube"), iTween.Hash("alpha", 0.3, "time", 0.1));
		iTween.MoveTo ( GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash ("y", 0.3428846f, "time", 0.5f, "delay",0.05,"easetype", "easeOutExpo"));
		iTween.MoveTo ( GameObject.Find("dailypopupclose").gameObject, iTween.Hash ( "y", 0.7537314f, "time", 0.5f, "delay",0.05,"easetype", "easeOutExpo"));
	}
	
	/// <summary>
	/// Shrinks the popup to zero and moves its two buttons back down.
	/// </summary>
	public static void DailychallangeDown()
	{
		morecoinposs = Screen.width;
		
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject, iTween.Hash( "x", 0, "y", 0, "time", 0.4, "delay",0.01, "easetype", "easeInBack"));
		iTween.MoveTo ( GameObject.Find("DialychallengePlaylvlBtn").gameObject, iTween.Hash ("y", -0.3083245f, "time", 0.8f, "delay",0.01,"easetype", "easeinExpo"));
		iTween.MoveTo ( GameObject.Find("dailypopupclose").gameObject, iTween.Hash ("y", -0.2450356f, "time", 0.8f, "delay",0.01,"easetype", "easeInExpo"));
	}
	
	/// <summary>
	/// The theme page flag and slide are set together, so Inselectthemeactive matches where the
	/// page is headed.
	/// </summary>
	public static void SelectthemeUp()
	{
		Inselectthemeactive = true;
		iTween.MoveTo ( GameObject.Find ("SelectThemePage").gameObject, iTween.Hash ("y", 0.3, "time", 0.8f, "delay",0.1,"easetype", "easeOutExpo"));
	}
	
	public static void SelectthemeDown()
	{
		Inselectthemeactive = false;
		iTween.MoveTo ( GameObject.Find ("SelectThemePage").gameObject, iTween.Hash ("y", -1.4f, "time", 0.8f, "delay",0.05,"easetype", "easeInExpo"));
	}
	
	#endregion
	
	#region Res Independence

	/// <summary>
	/// Textures tagged "bg" stretch to fill the screen, centred. Every other texture is scaled by
	/// Screen.width / 1280 with its aspect ratio kept. Sizes are read from the current inset, so
	/// each call scales the previous result again; Start calls it once.
	/// </summary>
	void resolutionIndependent(){

		foreach (GUITexture t in allscreens) {
				if(t.gameObject.tag != "bg")
				{buttoncalculations(t.pixelInset.width, t.pixelInset.height, 1280.0f, 480.0f );
					// The helpers reduce to width × Screen.width / 1280 and height × Screen.width
					// / 1280, centred on the anchor. For example, a 200×100 inset on a 1920-wide
					// screen gives xval 2, xdashval 75, ydashval 6.4 and zval 12.8, which yields
					// Rect(-150, -75, 300, 150).
					t.pixelInset =  new Rect (-(Screen.width/ydashval)/2, -(Screen.width/zval)/2, Screen.width/ydashval, Screen.width/zval);
				}
				else
					t.pixelInset = new Rect (-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);

		}
	}
	
	/// <summary>
	/// Aspect ratio of the texture. zfun uses it to turn the width divisor into a height divisor.
	/// </summary>
	void xfun(float buttonwidth , float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	
	/// <summary>
	/// Scales the width from the 1280 reference to the 480 value. With width 200 this gives 200 ×
	/// 480 / 1280 = 75.
	/// </summary>
	void xdashfun(float buttonwidth , float pageres , float minscreen)
	{
		xdashval = buttonwidth * minscreen /pageres;
	}
	
	/// <summary>
	/// Gives 1280 / width, independent of the 480 value. With width 200 this gives 6.4.
	/// </summary>
	void ydashfun(float minscreen ,float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	
	/// <summary>
	/// Gives 1280 / height. With width 200 and height 100 this gives 2 × 6.4 = 12.8.
	/// </summary>
	void zfun()
	{
		zval = xval * ydashval;
	}
	
	/// <summary>
	/// The order matters. ydashfun reads the xdashval just computed, and zfun reads both xval and
	/// ydashval.
	/// </summary>
	void buttoncalculations(float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xfun(buttonwidth , buttonheight);
		xdashfun(buttonwidth , pageres , minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}

	#endregion
    #region timer

    /// <summary>
    /// Saved hour of day, refreshed from PlayerPrefs by validateDailyChallange and
    /// calculateRemainingTime.
    /// </summary>
    [SerializeField]
    int dailyTime;
    /// <summary>
    /// Static, so other scripts read the result of the last validateDailyChallange.
    /// </summary>
    public static bool canPlayChallenge;
    [SerializeField]
    UnityEngine.GUIText dailyTimerText;
    public void validateDailyChallange()
    {
        // Missing keys default to 0. A fresh install therefore passes the first test below,
        // because the day of month is never 0 and any hour is at least 0.
        if (!PlayerPrefs.HasKey("dailyTime")) { PlayerPrefs.SetInt("dailyTime", 0); }
        if (!PlayerPrefs.HasKey("dailyDay")) { PlayerPrefs.SetInt("dailyDay", 0); }
        if (!PlayerPrefs.HasKey("dailyMinute")) { PlayerPrefs.SetInt("dailyMinute",0); }
        dailyTime = PlayerPrefs.GetInt("dailyTime");
        int dailyDay = PlayerPrefs.GetInt("dailyDay");
        print("dailyTimePRef" + dailyTime + "dailyTime" + System.DateTime.Now.Hour);
        print("dailyDayPRef" + dailyDay + "dailyDay" + System.DateTime.Now.Day);
        
                // Only the day of month is compared, not the month. With a saved day 5 and hour
                // 14: day 6 at 15:00 passes the first test; day 6 at 10:00 fails both tests; day 7
                // at 10:00 passes the second test (7 > 5 + 1). With a saved day 31, day 1 passes
                // only if the hour is at least 14.
                if (System.DateTime.Now.Day != dailyDay && System.DateTime.Now.Hour >= dailyTime)
                {
                        canPlayChallenge = true;
                        print("You Can play it");
                        dailyTimerText.text = "Proceed";
                }
                else if (System.DateTime.Now.Day > dailyDay + 1)
                {
                    print("You Can play it day is more");
                    canPlayChallenge = true;
                    dailyTimerText.text = "Proceed";
                }
                else
                {
                    print("No you cant");
                    canPlayChallenge = false;
                    // On this path the timer text shows the hours left; in the two passing
                    // branches it shows "Proceed".
                    calculateRemainingTime();
                }
        
        print(" remaining minutes :: " + remainingMinutes);
    }

    /// <summary>
    /// Records the current hour, day of month and minute that validateDailyChallange and
    /// calculateRemainingTime compare against.
    /// </summary>
    public void StoreTheTimings() {
        PlayerPrefs.SetInt("dailyTime", System.DateTime.Now.Hour);
        PlayerPrefs.SetInt("dailyDay", System.DateTime.Now.Day);
        PlayerPrefs.SetInt("dailyMinute", System.DateTime.Now.Minute);
    }

    /// <summary>
    /// Serialized with the starting values 23, 60 and 1. remainingMinutes keeps 60 until
    /// calculateRemainingTime runs, which is what validateDailyChallange prints on its passing
    /// paths.
    /// </summary>
    [SerializeField]
    private int remainingTime=23, remainingMinutes=60, remainingDay=1;
    /// <summary>
    /// Works out the hours left until the saved hour comes round again, minus one. It also stores
    /// signed minute and day differences.
    /// </summary>
    private void calculateRemainingTime() {

        int currentHour = System.DateTime.Now.Hour;
        if (currentHour == 0)
            currentHour = 24;

        dailyTime = PlayerPrefs.GetInt("dailyTime");
        // A saved hour of 0 is treated as 24, so that midnight compares as later than any other
        // hour.
        if (dailyTime == 0)
            dailyTime = 24;

        // Once the saved hour has passed, the count wraps through a full day. For example, saved
        // 14 at now 16 gives 24 - 2 - 1 = 21. Before the saved hour, saved 14 at now 10 gives 3,
        // and saved 0 (treated as 24) at now 10 gives 13.
        if (dailyTime <= System.DateTime.Now.Hour)
        {
            remainingTime = 24 - (System.DateTime.Now.Hour - dailyTime) - 1;
            print("a");
        }
        else 
            {
                remainingTime = (dailyTime - System.DateTime.Now.Hour) - 1;
                print("b");
            }
                
        
        print("remainingTime" + remainingTime + " dailyTime" + dailyTime + " curretHour" + currentHour);
        // When remainingTime is 1 or less, the text is not updated and keeps whatever it showed
        // before.
        if(remainingTime > 1)
        dailyTimerText.text = "Wait " +  remainingTime + " Hr's";
        // A plain difference, which can be negative. For example, a saved minute 20 at minute 45
        // gives -25. remainingDay is computed the same way.
        remainingMinutes =  PlayerPrefs.GetInt("dailyMinute")-System.DateTime.Now.Minute;
        remainingDay = PlayerPrefs.GetInt("dailyDay") - System.DateTime.Now.Day;
    }
    #endregion
}
