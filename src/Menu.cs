/*
 * Runs the menu scene. On start it resets static flags and scores that persist between scenes,
 * writes default save values, and dims level and item buttons the save marks as locked. Each left
 * click is hit-tested against named GUITexture buttons, and whether
 * Menu_Vallavex.mee.Upgraderestrict is active picks the handler: Click for a staged flow,
 * clickcontrol for the normal menu. Selecting an item stores its 1-based number in public static
 * fields and shows either "Available" or a price from the cost arrays. Tapping Buy passes that
 * price to Checkstatus, which deducts saved cash and sets the item's character to '1' in a
 * nine-character unlock string.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	private GUIText Earnedcash;
	private GUITexture Buy;
	/// <summary>
	/// The *count and bikenumber fields hold the item being previewed (1-based). The count* fields
	/// on the next line hold the last item that is owned, set when an unlocked item is selected or
	/// after a purchase.
	/// </summary>
	public static int bikenumber,helmetcount,jerseycount,packcount,paintcount,Levelnumber;
	public static int countbike,counthelmet,countjersey,countpack,countpaint;
	
	public static int skyboxnumber, lvldistance;
	string Upgradename;

	bool islevels, isbike, ishelmet, ispack, isjersey, ispaint,inupgrade,ispurchased,isfreecoins,isbuycoins;
	/// <summary>
	/// checkstatusnumber is the 1-based number of the locked item whose price is shown. Buy only
	/// acts while it is above 1, and Checkstatus resets it to 0 after a purchase.
	/// </summary>
	int levelcount,camview, checkstatusnumber;
	public static bool Isdialymode, islevelcomplete,Iscreatenew,InCrateLvl,InDownloadLvl,Initial ,Ismute;
	int costupgrade;
	/// <summary>
	/// Each cost array is indexed by 1-based item number, so only indices 1 to 9 are read. For
	/// example, selecting Bike4 while its unlock character is '0' shows bikecost[4], which is
	/// 40000.
	/// </summary>
	int[] helmetcost = {0,500,200,400,600,1000,1200,1500,2200,2800};
	int[] trousercost = {0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] jacketcost = {0,500,300,500,800,1200,1500,1800,3000,4000};
	int[] bikecost = {0,500,200,25000,40000,50000,100000,120000,180000,200000};
	int[] packcost = {0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	
	public GameObject Storetextset,Explosionobj;
	public TextMesh Storecashtext,Cost;
	public static Menu Mee;
	GameObject Bikebodyobj;
	
	public Animator Bikeanimation;
	public AudioClip[] Clips;
	public Texture2D Mutetex,Unmutetex;
	/// <summary>
	/// count is the stage of the Click flow: 0 means nothing is chosen, 1 means Bike2 was tapped,
	/// and 2 means Buy was tapped. Checkstatus also reads it to decide whether to swap in the play
	/// button.
	/// </summary>
	public int count;
	
	/// <summary>
	/// Awake sets Mee before any Start in the scene runs, so other scripts can use Menu.Mee from
	/// their Start. It also hides CostBg and Bikedetails instantly, because a tween time of 0
	/// applies at once.
	/// </summary>
	void Awake()
	{

		Mee=this;
		iTween.FadeTo(GameObject.Find ("CostBg"), iTween.Hash ("alpha", 0, "time", 0));
		iTween.FadeTo(GameObject.Find ("Bikedetails"), iTween.Hash ("alpha", 0, "time", 0));
		
	
	}
	// Use this for initialization
	void Start () {
		print("position of world1is:"+ GameObject.Find("World1CubeParent").transform.position);	
		// Static fields keep their values across scene loads, so the gameplay flags are cleared
		// here each time the menu opens.
		BodyTriggerCs.EditorlevelComplete = false;
		BodyTriggerCs.Islevelcompleted = false;
		Leveltarget.isreset = true;
		triggercheck.savepos=Vector3.zero;
		InCrateLvl = false;
		InDownloadLvl = false;
		Isdialymode =false;
		
		skyboxnumber = -1;
		lvldistance = 0;
		
		Iscreatenew = false;
		audio.Play();
		
		// timeScale also persists across scenes. If it stayed at 0, the Invoke calls and tweens
		// below would not advance.
		Time.timeScale=1;
		Uihitcontroller.Showtargetcount=0;
		Uihitcontroller.Finalscore=0;
		Uihitcontroller.Stuntscore=0;
		Uihitcontroller.Addedscore=0;
		SmoothFollowCs.Skiponceclicked=false;                                                                                           
		// Levelnumber starts at 1 and is replaced by the saved progress further down when that
		// value is 41 or less.
		Levelnumber =1;
		levelcount =0;
	    bikenumber =1 ;
		helmetcount =1;
		jerseycount =1;
		packcount =1;
		paintcount=1;
		countbike =1 ;
		counthelmet =1;
		countjersey =1;
		countpack =1;
		countpaint=1;
		camview=1;

		Earnedcash = GameObject.Find("Earnedcash").guiText;
		// The font size scales with screen width; a 1920-pixel-wide screen gives 64.
		Earnedcash.fontSize = Screen.width/30;
		Cost.text=string.Empty;
		Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		Buy = GameObject.Find("Buy").guiTexture;
		Buy.guiTexture.texture = Resources.Load("Available")as Texture2D;
		// The order matters. Checkgameenums must run first, because Checklocks reads characters 0
		// to 8 of each unlock string and those keys must already hold nine characters.
		Checkgameenums();
		Checklocks();
		Checkcash();
		SmoothFollowCs.Isintro=true;
		// Saved progress of 12 gives Levelnumber 12. Any value above 41 leaves it at 1.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<=41)
		{
			Levelnumber = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
		}

		Bikebodyobj = GameObject.Find("BikeBody");
		// Initial is static, so the intro clip and the delayed switch at 5.5 seconds happen only
		// on the first menu load in a session. Later loads go straight to the second clip.
		if(!Initial)
		{
			audio.clip = Clips[0];
			audio.PlayDelayed(2.25f);
			Invoke ("Changeclip",5.5f);
			Initial =true;
		}
		else
		{
			Changeclip();
		}
	}
	/// <summary>
	/// Switches to the second clip in Clips and tells Menusound that the menu is showing. Start
	/// calls it either directly or through Invoke.
	/// </summary>
	void Changeclip()
	{
		audio.clip = Clips[1];
		audio.Play();
		Menusound.Mee.Menus();
	}
	
	// Update is called once per frame
	void Update () {
		// While Upgraderestrict is active, clicks go only to the staged flow in Click; otherwise
		// they go to the full menu.
		if(Input.GetMouseButtonDown(0))
		{
			if(!Menu_Vallavex.mee.Upgraderestrict.activeSelf)
			{
				clickcontrol (Input.mousePosition);
			}
			else
			{
				Click(Input.mousePosition);
			}

		}
		
	}
	
	/// <summary>
	/// Click is a three-step flow that count gates. With count at 0, only Bike2 responds; its owned
	/// state is character 1 of the bike unlock string. With count at 1, only Buy responds. With
	/// count at 2, only upgradePlay responds, and it loads the selected level.
	/// </summary>
	void Click(Vector2 pos1)
	{	

		if(count==0 && GameObject.Find("Bike2").guiTexture.GetScreenRect().Contains(pos1)) 
		{
			Upgradename="Bike";
			ispurchased =false;
			string temp = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
			char tempchar = temp[1];
			bikenumber =2;
			biketexturechange.isbikeclicked=true;
			if(tempchar=='1')
			{
				countbike =2;
				Cost.text = string.Empty;
				Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
			}
			else
			{
				checkstatusnumber =2;
				Cost.text = bikecost[2].ToString();
				Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
				iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.55,"time",0,"easetype","Linear"));
			}
			count=1;
			iTween.MoveTo(GameObject.Find("Bike2"), iTween.Hash("z",0,"time",.5,"easetype","Linear"));
			iTween.MoveTo(GameObject.Find("Buy"), iTween.Hash("z",20,"time",.5,"easetype","Linear"));
			iTween.MoveTo(Menu_Vallavex.mee.Upgraderestrict.gameObject, iTween.Hash("x",0.5,"y",0,"time",.5,"easetype","Linear"));
			Bikeanimation.SetInteger("Count",1);
			Invoke("Disablebikeanim",0.6f);
		}
		else if(GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos1) && checkstatusnumber >1 && ispurchased==false && GameObject.Find("Buy").guiTexture.texture.name=="BUY"  && count ==1)
		{
			count=2;
			// When Cost shows "NO CASH", the parse is skipped and costupgrade keeps the last price
			// shown.
			if(Cost.text!="NO CASH")
			{
				costupgrade = int.Parse(Cost.text);
			}
			
			if(costupgrade>0)
			{
				Checkstatus(checkstatusnumber,costupgrade,Upgradename);
			}
			iTween.MoveTo(Menu_Vallavex.mee.Upgraderestrict.gameObject, iTween.Hash("x",0.7,"y",0,"time",.5,"easetype","Linear"));
		}
		else if(GameObject.Find("upgradePlay").guiTexture.GetScreenRect().Contains(pos1) && count ==2)
		{
			loading.levelname = "LEVEL"+Levelnumber;
			Application.LoadLevel("Loading");
		}
	}
	/// <summary>
	/// Handles the normal menu. Level buttons Level1 to Level40 respond only up to the saved
	/// progress: with progress 5, tapping Level5 selects it and Level6 is ignored.
	/// </summary>
	void clickcontrol(Vector2 pos)
	{
		for(int i=1;i<41;i++)
		{
			if(GameObject.Find("Level"+i).guiTexture.GetScreenRect().Contains(pos) && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i)
			{
				iTween.ScaleTo(GameObject.Find ("Level"+i), iTween.Hash ("x", 0.025, "y", 0.025, "time", 0.2));
				iTween.ScaleTo(GameObject.Find ("Level"+i), iTween.Hash ("x", 0, "y", 0, "time", 0.2,"delay",0.5));
				print ("this is level btn"+i);
				Levelnumber=i;
				Menu_Bramevo.LevelSelectionDown();
				Menu_Vallavex.upgradePageUp();
				MenuBtns.Mee.Allbgsdown();

			}
		}

	
		// A single nine-pass loop hit-tests every item row plus the Buy button. Button i+1 in each
		// row uses character i of that row's unlock string and index i+1 of its cost array.
		for(int i=0;i<9;i++)
		{

			if(GameObject.Find("Bike"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				Upgradename="Bike";
				ispurchased =false;
				string temp = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char tempchar = temp[i];
				bikenumber =i+1;
				biketexturechange.isbikeclicked=true;
				iTween.FadeTo(GameObject.Find ("Bikedetails"), iTween.Hash ("alpha", 1, "time", 0));
				GameObject.Find ("Bikedetails").guiTexture.texture=Resources.Load("Bikes/NewBikeDetails/Bike"+(i+1)+"details") as Texture2D;
				Bikeanimation.SetInteger("Count",1);
				Invoke("Disablebikeanim",0.6f);
				if(tempchar=='1')
				{
					countbike =i+1;
					Cost.text = string.Empty;
					Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber = i+1;
					Cost.text = bikecost[i+1].ToString();
					Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.15,"time",0,"easetype","Linear"));
				}
			}

			// The i==0 guard handles the play button once per click instead of once per loop pass.
			if(i==0 && GameObject.Find("upgradePlay").guiTexture.GetScreenRect().Contains(pos))
			{
			     print ("Play"); 
				 iTween.ScaleTo(GameObject.Find ("upgradePlay"), iTween.Hash ("x", -0.02, "y", -0.02, "time", 0.5));
				 iTween.ScaleTo(GameObject.Find ("upgradePlay"), iTween.Hash ("x", 0, "y", 0, "time", 0.5,"delay",0.12));
				loading.levelname = "LEVEL"+Levelnumber;
				// The 0.2-second delay lets the press tween start before the scene changes.
				// loading.levelname is set first, for example "LEVEL7".
				Invoke ("LoadLoadingScene",0.2f);
			}
			
			if(GameObject.Find("Helmet"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				helmetcount =i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename="Helmet";
				ispurchased =false;
				print("times"+(i+1));
				string temp = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char tempchar = temp[i];

				if(tempchar=='1')
				{
					counthelmet =i+1;
					Cost.text = string.Empty;
					Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber =i+1;
					Cost.text = helmetcost[i+1].ToString();
					Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.15,"time",0,"easetype","Linear"));
				}
			}
			
			if(GameObject.Find("Jacket"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				Upgradename="Jersey";
				ispurchased =false;
				string temp = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char tempchar = temp[i];
				jerseycount =i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				if(tempchar=='1')
				{
					countjersey =i+1;
					Cost.text = string.Empty;
					Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber =i+1;
					Cost.text = jacketcost[i+1].ToString();
					Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.15,"time",0,"easetype","Linear"));
				}
			}

			// Selecting a pack also sets bikenumber, and when the pack is owned it also sets
			// countbike, so the pack choice drives the bike number too.
			if(GameObject.Find("Pack"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				print(string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename="Pack";
				ispurchased =false;
				string temp = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char tempchar = temp[i];
				packcount = i+1;
				bikenumber = packcount;
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				if(tempchar=='1')
				{
					countpack =i+1;
					countbike = countpack;
					Cost.text = string.Empty;
					Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber =i+1;
					Cost.text = packcost[i+1].ToString();
					Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.15,"time",0,"easetype","Linear"));
				}
				Bikeanimation.SetInteger("Count",1);
				Invoke("Disablebikeanim",0.6f);
			}
		
			// The Paint row uses the "Trouser" name, unlock key and costs. A purchase here
			// therefore goes to the Trouser branch of Checkstatus and sets countpaint.
			if(GameObject.Find("Paint"+(i+1)).guiTexture.GetScreenRect().Contains(pos))
			{
				Upgradename="Trouser";
				ispurchased =false;
				string temp = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char tempchar = temp[i];
				paintcount =i+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				if(tempchar=='1')
				{
					countpaint=i+1;
					Cost.text = string.Empty;
					Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber =i+1;
					Cost.text = trousercost[i+1].ToString();
					Buy.guiTexture.texture =Resources.Load("Buy") as Texture2D;
					iTween.MoveTo(Cost.gameObject,iTween.Hash("y",-0.15,"time",0,"easetype","Linear"));
				}
			}
		
			// This check runs on every loop pass. After a successful purchase, ispurchased and the
			// "Available" texture stop the later passes. After a failed one, each pass calls
			// Checkstatus again with the same costupgrade and gets the same result.
			if(GameObject.Find("Buy").guiTexture.GetScreenRect().Contains(pos) && checkstatusnumber >1 && ispurchased==false && GameObject.Find("Buy").guiTexture.texture.name=="BUY")
			{
				if(Cost.text!="NO CASH")
				{
					costupgrade = int.Parse(Cost.text);
				}
				
				if(costupgrade>0)
				{
					Checkstatus(checkstatusnumber,costupgrade,Upgradename);
				}
			}
		}
	}
	
	/// <summary>
	/// Called 0.6 seconds after a selection. It resets the Animator "Count" parameter that the
	/// selection set to 1, then activates Explosionobj.
	/// </summary>
	void Disablebikeanim()
	{
		Bikeanimation.SetInteger("Count",0);
		Explosionobj.SetActive(true);
	}
	/// <summary>
	/// Compares the price with the saved cash. Example: with cash 1200, buying Helmet 3 for 200
	/// leaves 1000 and turns "100000000" into "101000000". Index Upgradenumber-1 is used because
	/// item numbers are 1-based.
	/// </summary>
	void Checkstatus(int Upgradenumber, int upgradecost, string nameofupgrade)
	{
		
		if(upgradecost <= PlayerPrefs.GetInt(gameEnum.Earnedcash))
		{
			
			ispurchased=true;
			print("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			PlayerPrefs.SetInt(gameEnum.Earnedcash,PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost);
			Earnedcash.text = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString ();
			// The new balance text is also passed to Menu_Vallavex.coinsformenu, so both displays
			// match.
			Menu_Vallavex.coinsformenu = Earnedcash.text;
			if(nameofupgrade=="Bike")
			{
				string temp = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char[] temparray  =temp.ToCharArray();
				temparray[Upgradenumber-1]='1';
				temp =new string(temparray);
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,temp);
				countbike = Upgradenumber;
				biketexturechange.isbikeclicked=true;
				print("In bike");
			}
			
			if(nameofupgrade=="Helmet")
			{
				string temp = PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char[] temparray  =temp.ToCharArray();
				temparray[Upgradenumber-1]='1';
				temp =new string(temparray);
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,temp);
				counthelmet = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				print("In Helmet");
			}
			
			if(nameofupgrade=="Jersey")
			{
				string temp = PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char[] temparray  =temp.ToCharArray();
				temparray[Upgradenumber-1]='1';
				temp =new string(temparray);
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,temp);
				countjersey = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
			}
			if(nameofupgrade=="Pack")
			{
				string temp = PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char[] temparray  =temp.ToCharArray();
				temparray[Upgradenumber-1]='1';
				temp =new string(temparray);
				PlayerPrefs.SetString(gameEnum.Packsunlocked,temp);
				countpack = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			if(nameofupgrade=="Trouser")
			{
				string temp = PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char[] temparray  =temp.ToCharArray();
				temparray[Upgradenumber-1]='1';
				temp =new string(temparray);
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,temp);
				countpaint = Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				
				print(string.Empty+temp+" "+temp+"num "+Upgradenumber);
				print("In Trouser");
			}
			// After a purchase, Checklocks brightens the newly owned button. Clearing
			// checkstatusnumber keeps Buy inactive until another locked item is selected.
			Cost.text = string.Empty;
			Buy.guiTexture.texture =Resources.Load("Available") as Texture2D;
			Checklocks();
			checkstatusnumber=0;
			// count is 2 only in the Click flow. There, Buy moves back and upgradePlay comes
			// forward.
			if(count==2)
			{
				iTween.MoveTo(GameObject.Find("Buy"), iTween.Hash("z",0,"time",.5,"easetype","Linear"));
				iTween.MoveTo(GameObject.Find("upgradePlay"), iTween.Hash("z",20,"time",.5,"easetype","Linear"));
			}
		}
		else
		{
			Cost.text ="NO CASH";
		}
		// Runs after both outcomes so the store cash text always matches the saved value.
		Checkcash();
	}
	
	/// <summary>
	/// Writes a default only when a key is missing, so existing progress is never overwritten. New
	/// unlock strings mark item 1 as owned and items 2 to 9 as locked. The loop repeats the same
	/// checks, so only its first pass can write anything.
	/// </summary>
	void Checkgameenums()
	{
		if(!PlayerPrefs.HasKey(gameEnum.Score))
		{
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
	 
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		for(int i=0;i<9;i++)
		{
			if(!PlayerPrefs.HasKey(gameEnum.Bikesunlocked))
			{	
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
			}
				
			if(!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
			}
				
			if(!PlayerPrefs.HasKey(gameEnum.Packsunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
				
			}
				
			if(!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked))
			{
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
				
			}
				
			if(!PlayerPrefs.HasKey(gameEnum.Trouserunlocked))
			{	
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
				
			}
		}
			
		if(!PlayerPrefs.HasKey(gameEnum.Earnedcash))
		{
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Likeus))
		{
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
			
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Share))
		{
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Download))
		{
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Booster))
		{
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Pro))
		{
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Super))
		{
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		
		if(!PlayerPrefs.HasKey(gameEnum.Mega))
		{
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
	}
	/// <summary>
	/// Tweens Storetextset back to x 0.5. Setstorepos below moves it to x -2.24, and Setstoremoreup
	/// moves it to y 5; each starts after a 0.15-second delay.
	/// </summary>
	public void Restorestorepos()
	{
		iTween.MoveTo(Storetextset, iTween.Hash ("x", 0.5, "y", 0, "time", 0.5,"delay",0.15, "easetype","Linear"));
	}
	public void Setstorepos()
	{
		iTween.MoveTo(Storetextset, iTween.Hash ("x", -2.24, "y", 0, "time", 0.35,"delay",0.15, "easetype","Linear"));
	}
	public void Setstoremoreup()
	{
		iTween.MoveTo(Storetextset, iTween.Hash ("x", 0, "y", 5, "time", 0.5,"delay",0.15, "easetype","Linear"));
	}
	/// <summary>
	/// Reads the balance from PlayerPrefs on each call, so it shows the latest saved value.
	/// </summary>
	public void Checkcash()
	{
		Storecashtext.text =string.Empty+PlayerPrefs.GetInt(gameEnum.Earnedcash);
	}
	
	/// <summary>
	/// Levels up to the saved progress fade to full alpha and later ones to 0.15. Items whose
	/// unlock character is '0' fade to 0.2 and owned ones to 1. Locked bikes fade in 0.15 seconds
	/// with no delay, while every other fade takes 0.5 seconds after a 0.5-second delay.
	/// </summary>
	void Checklocks()
	{
		for(int i=1;i<41;i++)
		{
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i)
			{
				iTween.FadeTo(GameObject.Find("Level"+i).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Level"+i).gameObject, iTween.Hash ("alpha", 0.15, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}
		for(int i=0;i<9;i++)
		{
			string Bikesunlock = PlayerPrefs.GetString(gameEnum.Bikesunlocked);
			string Helmetsunlock =PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
			string Packsunlock = PlayerPrefs.GetString(gameEnum.Packsunlocked);
			string Jerseysunlock =PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
			string Trouserunlock =PlayerPrefs.GetString(gameEnum.Trouserunlocked);
			char bikestate = Bikesunlock[i];
			char helmetstate = Helmetsunlock[i];
			char packstate = Packsunlock[i];
			char jerseystate = Jerseysunlock[i];
			char trouserstate = Trouserunlock[i];
			if(bikestate=='0')
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.15f,"delay",0f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Bike"+(i+1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if(helmetstate=='0')
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Helmet"+(i+1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if(packstate=='0')
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Pack"+(i+1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if(jerseystate=='0')
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Jacket"+(i+1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if(trouserstate=='0')
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject, iTween.Hash ("alpha", 0.2, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else
			{
				iTween.FadeTo(GameObject.Find("Paint"+(i+1)).gameObject, iTween.Hash ("alpha", 1, "time", 0.5f,"delay",0.5f,"easetype","easeOutExpo"));

			}
		}
	}
	
	/// <summary>
	/// Target of the delayed Invoke from the play button. It loads the Loading scene, which
	/// receives the level through loading.levelname.
	/// </summary>
	void LoadLoadingScene()
	{
		Application.LoadLevel("Loading");
	}
}
