/*
 * Drives the menu scene through the engine harness: each fact calls Build from the statically
 * imported MenuScene, advances simulated time with Engine.Step and Engine.Run, taps buttons by
 * name or by ray, and checks player prefs, alphas, positions, textures and audio clips. Most facts
 * end with Assert.Empty(Engine.Errors), which also fails the fact if any script raised an error in
 * the engine during the run. Statics such as Menu.Levelnumber and Menu_Vallavex.CurrentPage carry
 * the state the facts check between taps.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MenuScene;

public class FrontEndTests
{
	[Fact]
	public void MenuStartWritesTheDefaultsShowsTheCashFadesLocksAndPlaysItsMusic()
	{
		Build();
		// One step runs the menu's start code, so the defaults checked next are already written
		// before any input.
		Engine.Step();
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// One character per bike, and only the first is set at start; buying a helmet in the shop
		// test turns the second character of the helmet string to 1.
		Assert.Equal("100000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Likeus));
		Assert.Equal("0", GameObject.Find("Earnedcash").guiText.text);
		Assert.Equal("0", Menu.Mee.Storecashtext.text);
		Assert.Equal(1, Menu.Levelnumber);
		Assert.Equal("menu intro", GameObject.Find("Menu").audio.clip.name);
		// After six seconds the buttons have reached their alphas: 1 for unlocked Level1, 0.15 for
		// locked Level2, 0.2 for Helmet3, and the intro clip has given way to the loop.
		Engine.Run(6);
		Assert.Equal(0.15f, Find("Level2").color.a, 3);
		Assert.Equal(1, Find("Level1").color.a, 3);
		Assert.Equal(0.2f, Find("Helmet3").color.a, 3);
		Assert.Equal("menu loop", GameObject.Find("Menu").audio.clip.name);
		Assert.Equal("menu voice", Menusound.Mee.audio.clip.name);
		// Loading Menu again rebuilds the scene through the LevelLoaded hook, so the voice clip is
		// checked on a fresh Menusound.
		Engine.LevelLoaded = level => Scenes.BuildMenu();
		Application.LoadLevel("Menu");
		Engine.Run(1);
		// The null-conditional makes an unset clip fail the equality instead of throwing.
		Assert.Equal("menu voice", GameObject.Find("Menusound").audio.clip?.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ATapOnAnUnlockedLevelPicksItAndOpensTheUpgradePage()
	{
		Build();
		// Set before Settle, so the start code reads 3: Levelnumber follows it, Level3 is lit and
		// Level4 stays dimmed.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Settle();
		Assert.Equal(3, Menu.Levelnumber);
		Assert.Equal(1, Find("Level3").color.a, 3);
		Assert.Equal(0.15f, Find("Level4").color.a, 3);
		Tap("Level2");
		Assert.Equal(2, Menu.Levelnumber);
		Engine.Run(1.5f);
		Assert.Equal(0.31f, GameObject.Find("upgradePage").transform.position.y, 3);
		// Level4 is above the unlocked count of 3, so the tap leaves the pick at 2.
		Tap("Level4");
		Assert.Equal(2, Menu.Levelnumber);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UpgradeShopShowsPricesAndBuysWhatTheCashCovers()
	{
		Build();
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 1000);
		Settle();
		Tap("Level1");
		Engine.Run(2);
		Tap("Helmet2");
		// Helmet2 costs 200, which 1000 covers, so Buy shows the BUY texture.
		Assert.Equal("200", Cost);
		Assert.Equal("BUY", Find("Buy").texture.name);
		// Buying takes 1000 down to 800, sets the helmet's unlock character, refreshes both cash
		// labels and the helmet model, and turns Buy to Available.
		Tap("Buy");
		Assert.Equal(800, Cash);
		Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
		Assert.Equal("800", GameObject.Find("Earnedcash").guiText.text);
		Assert.Equal("800", Menu.Mee.Storecashtext.text);
		Assert.Equal("Helmet2", GameObject.Find("Helmetobj").renderer.material.mainTexture.name);
		Assert.Equal("Available", Find("Buy").texture.name);
		Tap("Bike3");
		// Bike3 is not covered by the 800 left, so Buy only changes the label to NO CASH and the
		// cash stays put.
		Tap("Buy");
		Assert.Equal("NO CASH", Cost);
		Assert.Equal(800, Cash);
		Engine.Run(1);
		Assert.Equal("Seat3", GameObject.Find("Seat").renderer.material.mainTexture.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UpgradePlayLoadsTheLoadingSceneWhichLoadsTheLevel()
	{
		Build();
		// Cleared here so the check after Mylevel loads shows the loading flow set it again.
		Leveltarget.isreset = false;
		// The hook builds the loader and spinner only when Loading loads; any other level name
		// returns at once.
		Engine.LevelLoaded = level =>
		{
			if (level != "Loading") return;
			new GameObject("Loader").AddComponent<loading>();
			Rotater();
		};
		Settle();
		Tap("Level1");
		Engine.Run(2);
		Tap("upgradePlay");
		// The level name is recorded on the tap, before any scene change.
		Assert.Equal("LEVEL1", loading.levelname);
		Engine.Run(0.25f);
		Assert.Equal("Loading", Application.loadedLevelName);
		TextMesh text = GameObject.Find("LoadingText").GetComponent<TextMesh>();
		Assert.Equal("Loading.", text.text);
		// About a second in the Loading scene is enough for the loader to move on to Mylevel.
		Engine.Run(1.02f);
		Assert.Equal("Mylevel", Application.loadedLevelName);
		Assert.True(Leveltarget.isreset);
		// A new spinner is built for the cycle check: its text reaches Loading... within 1.6
		// seconds and wraps back to one dot 0.5 seconds later.
		text = Rotater();
		Engine.Run(1.6f);
		Assert.Equal("Loading...", text.text);
		Engine.Run(0.5f);
		Assert.Equal("Loading.", text.text);
		Assert.Empty(Engine.Errors);
	}

	/// <summary>The Loading scene's text and its spinner, which cycles the text while it stays.</summary>
	static TextMesh Rotater()
	{
		var rotater = new GameObject("Rotater");
		// Inactive while its fields are set, so when it is switched on the spinner's start code
		// finds bg and loadingTxt already assigned.
		rotater.SetActive(false);
		var spin = rotater.AddComponent<loadRotater>();
		spin.bg = new GameObject("Loadingbg");
		spin.loadingTxt = new GameObject("LoadingText").AddComponent<TextMesh>();
		rotater.SetActive(true);
		return spin.loadingTxt;
	}

	[Fact]
	public void MenuButtonsOpenThePagesAndTheWorldsByTapAndRay()
	{
		Build();
		Settle();
		Assert.True(Menu_Vallavex.InMenuActive);
		Tap("PlaylvlBtn");
		Assert.Equal("themeselection", Menu_Vallavex.CurrentPage);
		Engine.Run(1);
		// Both world cubes are hit by a camera ray, and neither moves MenuBtns.count off 3.
		TapWorld("World3Cube");
		Assert.Equal(3, MenuBtns.count);
		TapWorld("World2Cube");
		Assert.Equal(3, MenuBtns.count);
		Engine.Run(0.5f);
		Tap("DialychallengePlaylvlBtn");
		Assert.True(Menu.Isdialymode);
		Engine.Run(0.5f);
		Tap("dailypopupclose");
		Engine.Run(0.5f);
		Assert.Equal(new Vector3(0, 0, 1), GameObject.Find("DialyChallengepopup").transform.localScale);
		// Noads is tapped only to show it raises no error; rateus then opens the one market URL
		// this fact expects.
		Tap("Noads");
		Tap("rateus");
		Assert.Equal("market://details?id=com.example.moto", Application.OpenedURLs.Single());
		Engine.Run(0.5f);
		TapWorld("Store3D");
		Assert.Equal("store", Menu_Vallavex.CurrentPage);
		// A Menu_Bramevo added at runtime sets the page back from store to menu within one step.
		new GameObject("Pages").AddComponent<Menu_Bramevo>();
		Engine.Step();
		Assert.Equal("menu", Menu_Vallavex.CurrentPage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void DailyChallengeTimerProceedsOnANewDayAndWaitsAfterItIsStored()
	{
		Build();
		Engine.Step();
		GUIText timer = GameObject.Find("DailyChallangeTimer").guiText;
		Assert.Equal("Proceed", timer.text);
		Assert.True(Menu_Vallavex.canPlayChallenge);
		// Storing the current time and validating again turns the timer to a 23-hour wait and
		// blocks the challenge.
		Menu_Vallavex.mee.StoreTheTimings();
		Menu_Vallavex.mee.validateDailyChallange();
		Assert.Equal("Wait 23 Hr's", timer.text);
		Assert.False(Menu_Vallavex.canPlayChallenge);
	}

	[Fact]
	public void LevelSelectionPagesSlideWithinOneToThreeAndGoBack()
	{
		GameObject root = Build();
		var theme = root.AddComponent<SelectLevelTheme>();
		// One selected and one reset texture per distance button, each its own instance, because
		// the checks below use Assert.Same.
		Texture2D[] on = { new Texture2D(0, 0), new Texture2D(0, 0), new Texture2D(0, 0) }, off = { new Texture2D(0, 0), new Texture2D(0, 0), new Texture2D(0, 0) };
		theme.selectedTex = on; theme.resetTex = off;
		foreach (string b in new[] { "backSelTheme", "250Mts", "500Mts", "1000Mts", "enterNameSrart", "iceTheme", "nightTheme", "skyTheme", "fantasyTheme", "desertTheme" })
			Button(root, b);
		Settle();
		Tap("PlaylvlBtn");
		Engine.Run(1);
		Transform all = GameObject.Find("AllLevels").transform;
		// From page 1, three next taps would reach 4 without a cap; ending on 3 at x -18.5 shows
		// the upper bound, and one prev tap gives page 2 at -9.
		for (int i = 0; i < 3; i++) { Tap("nextSelLevel"); Engine.Run(1); }
		Assert.Equal(3, SelectLevelNew.movingLevels);
		Assert.Equal(-18.5f, all.localPosition.x, 3);
		Tap("prevSelLevel");
		Engine.Run(1);
		Assert.Equal(2, SelectLevelNew.movingLevels);
		Assert.Equal(-9, all.localPosition.x, 3);
		// The texture index follows the button order 250, 500, 1000: the tapped one gets its
		// selected texture and the other two their reset ones.
		Tap("500Mts");
		Assert.Same(on[1], Find("500Mts").texture);
		Assert.Same(off[0], Find("250Mts").texture);
		Assert.Same(off[2], Find("1000Mts").texture);
		// Back returns to the menu and resets the page count to 1.
		Tap("backSelLevel");
		Assert.Equal("menu", Menu_Vallavex.CurrentPage);
		Assert.Equal(1, SelectLevelNew.movingLevels);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StoreGivesFreeCoinsTwoSecondsAfterATap()
	{
		Build();
		Settle();
		TapWorld("Store3D");
		Assert.Equal("store", Menu_Vallavex.CurrentPage);
		Engine.Run(1.5f);
		Assert.Equal(-0.4f, GameObject.Find("FreeCoinsNew").transform.localPosition.y, 3);
		// The free-coins panel slides from -0.4 to 0.46 and the buy-coins panel takes -0.4 in its
		// place.
		Tap("buyCoinsFreeBtn");
		Engine.Run(1.2f);
		Assert.Equal(0.46f, GameObject.Find("FreeCoinsNew").transform.localPosition.y, 3);
		Assert.Equal(-0.4f, GameObject.Find("BuyCoinsNew").transform.localPosition.y, 3);
		// The reward lands between 1.9 and 2.1 seconds after the like tap, taking cash from 0 to
		// 1000.
		Tap("freeCoinsLike");
		Engine.Run(1.9f);
		Assert.Equal(0, Cash);
		Engine.Run(0.2f);
		Assert.Equal(1000, Cash);
		Assert.Equal("1000", GameObject.Find("Earnedcash").guiText.text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SettingsToggleTheSoundAndOpenTheMarket()
	{
		Build();
		Settle();
		Tap("OptionBtn");
		Assert.True(Menu_Vallavex.InOptionsActive);
		Engine.Run(2);
		// Each tap flips Ismute, sets the listener volume to 0 or 1 and swaps the button texture.
		Tap("SoundBtn");
		Assert.True(Menu.Ismute);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Mute", Find("SoundBtn").texture.name);
		Tap("SoundBtn");
		Assert.False(Menu.Ismute);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("Unmute", Find("SoundBtn").texture.name);
		// Three more-games taps, one on screen and two by ray, each open a publisher search URL;
		// the settings page adds a fourth.
		Tap("MoregamesBtn");
		TapWorld("MoreGames3D");
		TapWorld("MoreGamesBtn3D");
		Assert.Equal(3, Application.OpenedURLs.Count(u => u.StartsWith("market://search?q=pub:")));
		Tap("SettingsBtn");
		Engine.Run(1.5f);
		Assert.Equal(0.3f, GameObject.Find("SettingsPageBribevia").transform.position.y, 3);
		Tap("MoregamesBtnSettings");
		Assert.Equal(4, Application.OpenedURLs.Count(u => u.StartsWith("market://search?q=pub:")));
		Tap("backSettingsPage");
		Engine.Run(1.5f);
		Assert.Equal(-0.8f, GameObject.Find("SettingsPageBribevia").transform.position.y, 3);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void UpgradePageBrowsesEachCategoryAndGoesBack()
	{
		Build();
		Settle();
		Tap("Upgradebtn1");
		Engine.Run(2);
		UpgradePageNew page = GameObject.Find("upgradePage").GetComponent<UpgradePageNew>();
		// Three next taps then one prev leave movingHelmat at 2.
		for (int i = 0; i < 3; i++) Tap("nextUpgradeHelmat");
		Assert.Equal(3, page.movingHelmat);
		Tap("prevUpgradeHelmat");
		Assert.Equal(2, page.movingHelmat);
		// Each pass picks Helmet3 at 400, then switches to the jacket or bike list; the switch
		// clears the cost label and resets Buy to Available.
		foreach (string choose in new[] { "ChooseJacket", "ChooseBike" })
		{
			Tap("ChooseHelmat");
			Engine.Run(0.6f);
			Tap("Helmet3");
			Assert.Equal("400", Cost);
			Tap(choose);
			Engine.Run(0.6f);
			Assert.Equal("", Cost);
			Assert.Equal("Available", Find("Buy").texture.name);
		}
		Tap("backUpgradePage");
		Assert.Equal("menu", Menu_Vallavex.CurrentPage);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MenuSoundPlaysClicksThenTheMenuClipAndTheRoadLoops()
	{
		Build();
		Menu.Initial = true;
		var road1 = new GameObject("Road1");
		var road2 = new GameObject("Road2");
		road1.transform.position = new Vector3(0, 0, 0);
		road2.transform.position = new Vector3(0, 0, 446.5f);
		var ride = new GameObject("Ride").AddComponent<menuCartRide>();
		ride.mainRoad1 = road1; ride.mainRoad2 = road2;
		Engine.Step();
		Assert.Equal(new Vector3(0, 0, 0), road2.transform.position);
		Engine.Step();
		Assert.Equal(1, road2.transform.position.z);
		Assert.Equal(2, road1.transform.position.z);
		Menusound sound = Menusound.Mee;
		// A tenth of a second of sound (4410 samples at 44100 Hz) in the first click slot; half a
		// second after it plays the source is back on the menu music, which Playclip(0) leaves
		// playing.
		sound.Clicklips[0] = AudioClip.Create("click", 4410, 1, 44100, false);
		Engine.Run(4);
		sound.Clicksound();
		Assert.Equal("click", sound.audio.clip.name);
		Engine.Run(0.5f);
		Assert.Equal("menu music", sound.audio.clip.name);
		Assert.True(sound.audio.isPlaying);
		sound.Playclip(0);
		Assert.Equal("menu music", sound.audio.clip.name);
		Assert.Empty(Engine.Errors);
	}
}
