using UnityEngine;

/// <summary>
/// The host's part of two scenes: it builds the objects the splash and the menu hold, as the
/// engine would load them, for the game's own scripts to find.
/// </summary>
public static class Scenes
{
	/// <summary>The splash: Premenu with its sound, and the title it fades in.</summary>
	public static void BuildSplash()
	{
		var premenu = new GameObject("Premenu");
		premenu.AddComponent<AudioSource>();
		premenu.AddComponent<Premenu>();
		new GameObject("Title").AddComponent<GUITexture>();
	}

	/// <summary>Screen buttons and panels that the menu scripts look up by name.</summary>
	public static readonly string[] MenuButtons = {
		"AchivmentBtn", "AllLevels", "Bikedetails", "Buy", "BuyCoinsNew", "ChooseBike", "ChooseHelmat", "ChooseJacket",
		"ChoosePack", "ChoosePants", "CostBg", "Creteblurbg", "Cube", "Cube2", "DialyChallengeBtn", "DialychallengePlaylvlBtn",
		"Downloadblurbg", "FreeCoinsNew", "LeaderboardBtn", "MoregamesBtn", "Noads", "OptionBtn", "Plane001", "PlaylvlBtn",
		"SelectLevelBg", "SetOptionBtn", "SettingsBtn", "SoundBtn", "TitleName", "UpgradeBtn", "Upgradebtn1", "UserlvlBtn",
		"Vehicle", "backSelLevel", "blackSceen", "buyCoinsFreeBtn", "buyCoinsNewBtn", "dailypopupclose", "levels",
		"nextSelLevel", "prevSelLevel", "rateus", "sliderHorizontal", "sliderVertical", "slidercreateHorizontal",
		"startblack", "upgradePlay", "upgradeTitleBoard", "userblack", "world1", "world2", "world3", "world4", "world5",
		"BikeBody", "Upgraderestrict"
	};

	/// <summary>Pages whose buttons Menu_Vallavex holds, by the names the scripts move them by.</summary>
	public static readonly string[] MenuPages = {
		"MenuPage", "MenuBg", "Settings", "UserlvlPage", "SelectLevelPage", "StorePage", "SettingsPageBribevia",
		"upgradePage", "DownloadlvPage", "DialyChallengepopup", "CreatePage1", "SelectThemePage"
	};

	/// <summary>
	/// The menu: its camera, the pages and buttons (each a 60-pixel GUITexture at its own point
	/// of the screen), the level and item buttons, the world cubes, the rider, and the menu
	/// scripts Menu, Menu_Vallavex, Menu_Bramevo, MenuBtns and Menusound.
	/// </summary>
	public static GameObject BuildMenu()
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 1, -10);

		var root = new GameObject("MenuScreens");
		var pages = new GameObject[MenuPages.Length];
		for (int i = 0; i < pages.Length; i++) pages[i] = Child(root, MenuPages[i]);
		int slot = 0;
		foreach (string name in MenuButtons) Button(pages[0], name, slot++);
		for (int i = 1; i <= 40; i++) Button(pages[4], "Level" + i, slot++);
		foreach (string item in new[] { "Bike", "Helmet", "Jacket", "Pack", "Paint" })
			for (int i = 1; i <= 9; i++) Button(pages[7], item + i, slot++);
		foreach (string text in new[] { "Earnedcash", "DailyChallangeTimer" })
			Child(root, text).AddComponent<GUIText>();

		for (int i = 1; i <= 5; i++)
		{
			var parent = new GameObject("World" + i + "CubeParent");
			parent.transform.position = new Vector3(-6 + 3 * i, 1, 0);
			Child(parent, "World" + i + "Cube").AddComponent<BoxCollider>();
		}
		new GameObject("WorldBackBtn").AddComponent<BoxCollider>();

		var rider = new GameObject("Helmetobj");
		rider.AddComponent<MeshRenderer>();
		var helmet = rider.AddComponent<Helmetchange>();
		helmet.Jersey = Child(rider, "Jersey");
		helmet.Paint = Child(rider, "Paint");
		helmet.Jersey.AddComponent<MeshRenderer>();
		helmet.Paint.AddComponent<MeshRenderer>();

		var menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		Menu menu = menuObject.AddComponent<Menu>();
		menu.Storetextset = new GameObject("Storestextetup");
		menu.Explosionobj = new GameObject("Explosion");
		menu.Storecashtext = new GameObject("Storecashtext").AddComponent<TextMesh>();
		menu.Cost = new GameObject("Cost").AddComponent<TextMesh>();
		menu.Bikeanimation = new GameObject("Bikeanimation").AddComponent<Animator>();
		menu.Clips = new[] { Clip("menu intro"), Clip("menu loop") };
		menu.Mutetex = new Texture2D(0, 0) { name = "Mute" };
		menu.Unmutetex = new Texture2D(0, 0) { name = "Unmute" };

		Menu_Vallavex pagesScript = root.AddComponent<Menu_Vallavex>();
		pagesScript.menu = pages[0]; pagesScript.menubg = pages[1]; pagesScript.settings = pages[2];
		pagesScript.userlvlpage = pages[3]; pagesScript.levelSelectionPage = pages[4]; pagesScript.storePage = pages[5];
		pagesScript.settingsPage = pages[6]; pagesScript.upgradePage = pages[7]; pagesScript.downloadpage = pages[8];
		pagesScript.dailychallange = pages[9]; pagesScript.createlvl1 = pages[10]; pagesScript.selectthemepage = pages[11];
		pagesScript.storebar = new GUIStyle();
		pagesScript.Upgraderestrict = GameObject.Find("Upgraderestrict");
		root.AddComponent<Menu_Bramevo>();

		MenuBtns buttons = root.AddComponent<MenuBtns>();
		buttons.Levelbg = new GameObject[5];
		for (int i = 0; i < 5; i++) buttons.Levelbg[i] = new GameObject("Levelbg" + (i + 1));

		var sound = new GameObject("Menusound");
		sound.AddComponent<AudioSource>();
		Menusound menusound = sound.AddComponent<Menusound>();
		menusound.Clicklips = new[] { Clip("click") };
		menusound.Menusounds = new[] { Clip("menu voice"), Clip("menu music") };
		return root;
	}

	static GameObject Child(GameObject parent, string name)
	{
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		return child;
	}

	/// <summary>
	/// A 60x60 pixel button (a GUITexture of zero scale, sized by its inset) at its own point of a
	/// 16-column grid over the screen, a row every tenth of its height.
	/// </summary>
	public static GUITexture Button(GameObject page, string name, int slot)
	{
		GameObject button = Child(page, name);
		button.transform.position = new Vector3(0.05f + slot % 16 * 0.06f, 0.05f + slot / 16 * 0.1f, 0);
		button.transform.localScale = Vector3.zero;
		GUITexture texture = button.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(-30, -30, 60, 60);
		return texture;
	}

	static AudioClip Clip(string name) { return AudioClip.Create(name, 44100, 1, 44100, false); }
}
