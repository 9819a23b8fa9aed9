using System;
using UnityEngine;

/// <summary>
/// The menu scene of Scenes.BuildMenu with what the other menu scripts look up, and taps on it.
/// </summary>
static class MenuScene
{
	static int slot;
	static GameObject Root;
	/// <summary>What the scripts and stand-ins printed since Build.</summary>
	public static System.IO.StringWriter Log;

	/// <summary>A fresh engine and the menu, on a first visit unless the statics are set after.</summary>
	public static GameObject Build()
	{
		Engine.Reset();
		Console.SetOut(Log = new System.IO.StringWriter());
		Menu.Initial = Menu.islevelcomplete = Menu.Ismute = Levelcompletenew.Havtopurchase = false;
		Menu_Vallavex.count = MenuBtns.count = 0;
		Menu_Vallavex.InMenuActive = Menu_Vallavex.InOptionsActive = false;
		NativeAlertExample.adsshowtimes = NativeAlertExample.gunsshowtimes = NativeAlertExample.levelshowtimes = 0;
		SelectLevelNew.movingLevels = 1;
		GameObject root = Scenes.BuildMenu();

		slot = 141;
		GameObject upgrade = GameObject.Find("upgradePage"), store = GameObject.Find("StorePage");
		var pages = upgrade.AddComponent<UpgradePageNew>();
		foreach (string b in new[] { "backUpgradePage", "nextUpgradeBike", "prevUpgradeBike", "nextUpgradeHelmat", "prevUpgradeHelmat",
			"nextUpgradeJacket", "prevUpgradeJacket", "nextUpgradePant", "prevUpgradePant", "nextUpgradePacks", "prevUpgradePacks" })
			Button(upgrade, b);
		pages.allBikesIn = new GameObject("allBikesIn"); pages.allHelmatsIn = new GameObject("allHelmatsIn");
		pages.allJacketsIn = new GameObject("allJacketsIn"); pages.allpantsIn = new GameObject("allpantsIn");
		pages.allPacksIn = new GameObject("allPacksIn");
		pages.BikesAndBtns = new GameObject("BikesAndBtns"); pages.HelmatsAndBtns = new GameObject("HelmatsAndBtns");
		pages.JacketsAndBtns = new GameObject("JacketsAndBtns"); pages.PantsAndBtns = new GameObject("PantsAndBtns");
		pages.PacksAndBtns = new GameObject("PacksAndBtns");
		pages.chooseBike = Find("ChooseBike"); pages.ChooseHelmat = Find("ChooseHelmat"); pages.chooseJacket = Find("ChooseJacket");
		pages.choosePants = Find("ChoosePants"); pages.choosePacks = Find("ChoosePack");

		// Store and settings pages sit in rows of their own, clear of the upgrade page when it is up.
		slot = 208;
		foreach (string b in new[] { "backStorePage", "buyCoinsNoAdsButton", "buyCoinsBoosterPackButton", "buyCoinsProPackButton",
			"buyCoinsMegaPackButton", "buyCoinsSuperPackButton", "freeCoinsDownload", "freeCoinsShare", "freeCoinsLike",
			"BuyNoads", "Buybooster", "Buypro", "Buysuper", "Buymega" })
			Button(store, b);
		store.AddComponent<StorePage>();
		store.AddComponent<storePageNew>();
		GameObject settings = GameObject.Find("SettingsPageBribevia");
		Button(settings, "backSettingsPage");
		Button(settings, "MoregamesBtnSettings");
		settings.AddComponent<SettingsPageNew>();
		root.AddComponent<SettingsBtns>();

		var levels = root.AddComponent<SelectLevelNew>();
		levels.allLevels = GameObject.Find("AllLevels");
		levels.dots1 = new GameObject("dots1").AddComponent<GUITexture>();
		levels.Worldstex = new[] { new GameObject("Worldtex1"), new GameObject("Worldtex2") };

		var seat = new GameObject("Seat");
		seat.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "seat" };
		seat.AddComponent<biketexturechange>();
		// Seen by the camera between the rows and columns of the menu's buttons.
		Collider<st>("Store3D", -25.86f, 14.86f);
		Collider<mg>("MoreGames3D", -25.86f, -12.86f);
		Collider<Moregamesbtn>("MoreGamesBtn3D", 25.86f, -12.86f);
		return Root = root;
	}

	public static GUITexture Find(string name) { return GameObject.Find(name).guiTexture; }

	/// <summary>A 60-pixel button of a page, at the next free point of the menu's grid.</summary>
	public static GUITexture Button(GameObject page, string name) { return Scenes.Button(page, name, slot++); }

	static void Collider<T>(string name, float x, float y) where T : Component
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 20);
		o.AddComponent<BoxCollider>();
		o.AddComponent<T>();
	}

	/// <summary>Runs the engine until the menu's start-up tweens are over.</summary>
	public static void Settle() { Engine.Run(9); }

	/// <summary>A tap at the centre of the named button's screen rect, as it is now, and the frame after.</summary>
	public static void Tap(string name)
	{
		Rect r = Find(name).GetScreenRect();
		Engine.Click(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Step(); Engine.Step();
	}

	/// <summary>A tap on the screen point where the main camera sees the named object.</summary>
	public static void TapWorld(string name)
	{
		Camera cam = Camera.main;
		Vector3 d = Quaternion.Inverse(cam.transform.rotation) * (GameObject.Find(name).transform.position - cam.transform.position);
		float tan = (float)Math.Tan(cam.fieldOfView * Mathf.Deg2Rad / 2), aspect = Screen.width / (float)Screen.height;
		var p = new Vector2((d.x / d.z / tan / aspect + 1) / 2 * Screen.width, (d.y / d.z / tan + 1) / 2 * Screen.height);
		Xunit.Assert.DoesNotContain(Root.GetComponentsInChildren<GUITexture>(), t => t.name != "Plane001" && t.GetScreenRect().Contains(p));
		Engine.Click(p.x, p.y);
		Engine.Step(); Engine.Step();
	}

	/// <summary>A press at x0, a drag to x1 held for some frames, and the release.</summary>
	public static void Drag(float x0, float x1, int frames)
	{
		Engine.MouseDown(x0, 360);
		Engine.Step();
		Engine.MouseMove(x1, 360);
		for (int i = 0; i < frames; i++) Engine.Step();
		Engine.MouseUp(x1, 360);
		Engine.Step();
	}

	public static string Cost { get { return Menu.Mee.Cost.text; } }
	public static int Cash { get { return PlayerPrefs.GetInt(gameEnum.Earnedcash); } }
}
