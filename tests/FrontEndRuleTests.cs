/*
 * Checks the menu's shop, reward, purchase, page and slider rules by driving the scenes in
 * simulated time. Each test starts with Build or Engine.Reset, sets saved preferences and static
 * flags, advances time with Engine.Run or Engine.Step, then taps and checks PlayerPrefs, on-screen
 * text, positions and the log. Tap, Find, Cost, Cash, Log and the other helpers come through the
 * static import of MenuScene. Preferences and the menu flags are static and shared, so each test
 * sets every value it relies on after that first call.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuScene;

public class FrontEndRuleTests
{
	/// <summary>
	/// Maps an item kind to the PlayerPrefs key holding its unlock string; any kind not listed,
	/// such as "Paint", falls through to the trousers key.
	/// </summary>
	static string Key(string kind)
	{
		return kind == "Bike" ? gameEnum.Bikesunlocked : kind == "Helmet" ? gameEnum.Helmetsunlocked
			: kind == "Jacket" ? gameEnum.Jerseyunlocked : kind == "Pack" ? gameEnum.Packsunlocked : gameEnum.Trouserunlocked;
	}

	[Theory]
	[InlineData("Bike", 4, 40000, "Seat", "Seat4")]
	[InlineData("Helmet", 5, 1000, "Helmetobj", "Helmet5")]
	[InlineData("Jacket", 6, 1500, "Jersey", "jersy6")]
	[InlineData("Pack", 3, 26000, "Paint", "pant3")]
	[InlineData("Paint", 7, 1800, "Paint", "pant7")]
	public void BuyingTakesThePriceAndUnlocksTheItemOnlyWithEnoughCash(string kind, int n, int price, string part, string texture)
	{
		Build();
		// Cash is price + 5, so exactly 5 should remain after the purchase, too little for the
		// next item.
		PlayerPrefs.SetInt(gameEnum.Earnedcash, price + 5);
		Engine.Run(1);
		Tap(kind + n);
		Assert.Equal(price.ToString(), Cost);
		Tap("Buy");
		Engine.Run(1);
		// The unlock string starts as "100000000" and gets a 1 at position n; for n = 4: remove
		// index 3, insert "1", giving "100100000".
		string unlocked = "100000000".Remove(n - 1, 1).Insert(n - 1, "1");
		Assert.Equal(unlocked, PlayerPrefs.GetString(Key(kind)));
		Assert.Equal(5, Cash);
		Assert.Equal("5", GameObject.Find("Earnedcash").guiText.text);
		Assert.Equal(texture, GameObject.Find(part).renderer.material.mainTexture.name);
		// The next item costs more than the 5 left, so buying it must show "NO CASH" and change
		// nothing.
		Tap(kind + (n + 1));
		Tap("Buy");
		Assert.Equal("NO CASH", Cost);
		Assert.Equal(5, Cash);
		Assert.Equal(unlocked, PlayerPrefs.GetString(Key(kind)));
		// Selecting an owned item shows no price and the "Available" buy texture.
		Tap(kind + n);
		Assert.Equal("", Cost);
		Assert.Equal("Available", Find("Buy").texture.name);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("freeCoinsLike", "Likeus", 1000)]
	[InlineData("freeCoinsShare", "Share", 1000)]
	[InlineData("freeCoinsDownload", "Download", 2500)]
	public void FreeCoinsArePaidOnceEach(string button, string key, int coins)
	{
		Build();
		Engine.Run(1);
		Tap(button);
		// The second tap comes after 2.1 simulated seconds and must pay nothing more, so the total
		// equals one payout.
		Engine.Run(2.1f);
		Tap(button);
		Engine.Run(2.1f);
		Assert.Equal(coins, Cash);
		Assert.Equal("true", PlayerPrefs.GetString(key));
		Assert.Equal(coins.ToString(), GameObject.Find("Earnedcash").guiText.text);
	}

	/// <summary>
	/// The second value indexes DaldaLorInApps.Instance.allSkus; "Noads" and "buyCoinsNoAdsButton"
	/// both expect the first sku.
	/// </summary>
	[Theory]
	[InlineData("buyCoinsNoAdsButton", 0)]
	[InlineData("buyCoinsBoosterPackButton", 1)]
	[InlineData("buyCoinsProPackButton", 2)]
	[InlineData("buyCoinsSuperPackButton", 3)]
	[InlineData("buyCoinsMegaPackButton", 4)]
	[InlineData("Vehicle", 5)]
	[InlineData("levels", 6)]
	[InlineData("Noads", 0)]
	public void PurchasesGoToBillingWhichRefusesThemAndNothingIsGranted(string button, int sku)
	{
		Build();
		Engine.Run(1);
		Tap(button);
		Engine.Run(3);
		// Billing must log the refusal; cash, pack flags, buy buttons, bike unlocks and the level
		// count all stay at their starting values.
		Assert.Contains("purchase of " + DaldaLorInApps.Instance.allSkus[sku] + " refused, unpaid", Log.ToString());
		Assert.Equal(0, Cash);
		foreach (string pack in new[] { "Booster", "Pro", "Super", "Mega" })
		{
			Assert.Equal("false", PlayerPrefs.GetString(pack));
			Assert.True(Find("Buy" + pack.ToLower()).enabled);
		}
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void OwnedPacksHideTheirBuyButtonsAndAreNotAskedForAgain()
	{
		Build();
		// Owning Pro hides only its own buy button, and tapping its pack button must not start a
		// purchase.
		PlayerPrefs.SetString(gameEnum.Pro, "true");
		Engine.Run(1);
		Assert.False(Find("Buypro").enabled);
		Assert.True(Find("Buymega").enabled);
		Tap("buyCoinsProPackButton");
		Assert.DoesNotContain("purchase", Log.ToString());
	}

	/// <summary>
	/// Restricted only when a level was just completed, a purchase is required and bike 2 is not
	/// yet owned ("110000000" owns it); the upgrade page stands at 0.31 after a level, else 0.
	/// </summary>
	[Theory]
	[InlineData(true, true, "100000000", true)]
	[InlineData(true, true, "110000000", false)]
	[InlineData(true, false, "100000000", false)]
	[InlineData(false, false, "100000000", false)]
	public void AfterALevelTheMenuOpensOnTheUpgradePageRestrictedTillBike2IsOwned(bool afterLevel, bool havToPurchase, string bikes, bool restricted)
	{
		Build();
		Menu.islevelcomplete = afterLevel;
		Levelcompletenew.Havtopurchase = havToPurchase;
		Menu_Vallavex.count = 1;
		PlayerPrefs.SetString(gameEnum.Bikesunlocked, bikes);
		Engine.Run(1.5f);
		Assert.Equal(restricted, Menu_Vallavex.mee.Upgraderestrict.activeSelf);
		Assert.Equal(afterLevel ? 0.31f : 0, GameObject.Find("upgradePage").transform.position.y, 3);
	}

	[Fact]
	public void WhileRestrictedOnlyBike2BuyAndPlayAnswer()
	{
		Build();
		Menu.islevelcomplete = Levelcompletenew.Havtopurchase = true;
		// Bike 2 costs 200, so buying it leaves 100.
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 300);
		Engine.Run(2);
		UpgradePageNew page = GameObject.Find("upgradePage").GetComponent<UpgradePageNew>();
		// While restricted these taps must do nothing: the bike carousel stays at 1, no purchase
		// is logged and no price is shown.
		Tap("nextUpgradeBike");
		Tap("Vehicle");
		Tap("upgradePlay");
		Tap("Helmet2");
		Assert.Equal(1, page.movingBikes);
		Assert.DoesNotContain("purchase", Log.ToString());
		Assert.Equal("", Cost);
		Tap("Bike2");
		Assert.Equal("200", Cost);
		Tap("Buy");
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal(100, Cash);
		// Once bike 2 is owned, Play loads the "Loading" scene with LEVEL1 queued.
		Tap("upgradePlay");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LEVEL1", loading.levelname);
	}

	[Fact]
	public void StoreBackAnswersOnlyOnTheStorePage()
	{
		Build();
		Settle();
		Transform page = GameObject.Find("StorePage").transform;
		// Back does nothing before the store is open; after Store3D moves the page to 0.3, back
		// sends it to -0.8 and returns to "menu".
		Tap("backStorePage");
		Engine.Run(1.5f);
		Assert.Equal(0, page.position.y);
		TapWorld("Store3D");
		Engine.Run(1.5f);
		Assert.Equal(0.3f, page.position.y, 3);
		Tap("backStorePage");
		Engine.Run(1.5f);
		Assert.Equal(-0.8f, page.position.y, 3);
		Assert.Equal("menu", Menu_Vallavex.CurrentPage);
	}

	[Theory]
	[InlineData(1, 0, "Proceed")]
	[InlineData(2, 1, "Proceed")]
	[InlineData(1, 3, "Wait 2 Hr's")]
	public void DailyChallengeTimerWaitsForTheStoredHourOfTheNextDay(int daysBefore, int hoursLater, string shown)
	{
		Build();
		// Rows: a day or more since the stored day gives "Proceed", even with the hour ahead; one
		// day back with the hour 3 ahead reads "Wait 2 Hr's" and blocks play.
		PlayerPrefs.SetInt("dailyDay", System.DateTime.Now.Day - daysBefore);
		PlayerPrefs.SetInt("dailyTime", System.DateTime.Now.Hour + hoursLater);
		Engine.Step();
		Assert.Equal(shown, GameObject.Find("DailyChallangeTimer").guiText.text);
		Assert.Equal(shown == "Proceed", Menu_Vallavex.canPlayChallenge);
	}

	[Fact]
	public void EveryThirdVisitShowsItsAlert()
	{
		Build();
		// Each counter shows its alert when it reaches its third visit and then drops to 0: ads
		// goes 1→2 on the first step, levels 2→0 on the first Play, and guns 1→2→0 over two Level1
		// taps.
		NativeAlertExample.adsshowtimes = 1;
		NativeAlertExample.gunsshowtimes = 1;
		NativeAlertExample.levelshowtimes = 2;
		Engine.Step();
		Assert.Equal(2, NativeAlertExample.adsshowtimes);
		Settle();
		Assert.DoesNotContain("alert stand-in", Log.ToString());
		Tap("PlaylvlBtn");
		Assert.Equal(0, NativeAlertExample.levelshowtimes);
		Assert.Contains("level selection alert", Log.ToString());
		Tap("Level1");
		Assert.Equal(2, NativeAlertExample.gunsshowtimes);
		Assert.DoesNotContain("upgrade alert", Log.ToString());
		Engine.Run(1);
		Tap("Level1");
		Assert.Equal(0, NativeAlertExample.gunsshowtimes);
		Assert.Contains("upgrade alert", Log.ToString());
		// LoadLevel takes effect only at the end of a frame, so one step swaps in the rebuilt menu
		// and the next lets it run, bringing ads from 2 to its alert.
		Engine.LevelLoaded = level => Scenes.BuildMenu();
		Application.LoadLevel("Menu");
		Engine.Step();
		Engine.Step();
		Assert.Equal(0, NativeAlertExample.adsshowtimes);
		Assert.Contains("no-ads alert", Log.ToString());
	}

	[Fact]
	public void SlidersStayWithinTheirLimits()
	{
		// Built by hand: with "archerylocks" at 3, locks 1–3 hide and lock 4 onward stays shown;
		// index 0 of the lock array is unused.
		Engine.Reset();
		PlayerPrefs.SetInt("archerylocks", 3);
		var chapters = new GameObject("Chapters").AddComponent<Chapterselection>();
		chapters.sliderpage = new GameObject("Sliderpage");
		var locks = new GameObject[17];
		for (int i = 1; i <= 16; i++)
		{
			new GameObject("icon" + i).AddComponent<GUITexture>();
			(locks[i] = new GameObject("lock" + i)).AddComponent<GUITexture>();
		}
		var swipe = new GameObject("Swiper").AddComponent<Swipe>();
		swipe.Set = new GameObject("Set"); swipe.Snap5 = new GameObject("Snap5"); swipe.Snap7 = new GameObject("Snap7");
		var detect = new GameObject("Detect").AddComponent<swipeDetection>();
		detect.transform.position = new Vector3(-19.5f, 0, 0);
		var drag = new GameObject("Drag").AddComponent<swipeHorizontal>();
		drag.targ = new GameObject("Target");
		drag.targ.transform.position = new Vector3(-4.99f, 0, 0);
		drag.minLimit = -5; drag.maxLimit = 5;
		drag.ObjtoHave = "icon16";
		Engine.Run(1.5f);
		Assert.False(locks[3].activeSelf);
		Assert.True(locks[4].activeSelf);
		// Traced positions: the first drag settles the slider page at -2.38 and snaps the detector
		// from -19.5 to -20; Set steps -16.5, -32.5, holds at -32.5 at its end, then returns to
		// -16.5, while the target stays near -4.99 within its -5..5 limits.
		Drag(600, 300, 0);
		Engine.Run(1);
		Assert.Equal(-2.38f, chapters.sliderpage.transform.position.x, 3);
		Assert.Equal(-20, detect.transform.position.x);
		Drag(600, 300, 60);
		Assert.Equal(-16.5f, swipe.Set.transform.position.x, 3);
		Assert.InRange(drag.targ.transform.position.x, -5.02f, -4.94f);
		Drag(300, 200, 30);
		Assert.Equal(-32.5f, swipe.Set.transform.position.x, 3);
		Drag(300, 200, 30);
		Assert.Equal(-32.5f, swipe.Set.transform.position.x, 3);
		Drag(200, 300, 30);
		Assert.Equal(-16.5f, swipe.Set.transform.position.x, 3);
		Drag(200, 500, 0);
		Engine.Run(1);
		Assert.Equal(-0.013f, chapters.sliderpage.transform.position.x, 3);
		Assert.Empty(Engine.Errors);
	}
}
