/*
 * Scene tests for the start of a level. Each test builds a level scene, either with LevelScene's
 * helpers (Fresh, Origin, Body, Hud, UiCam, At, Tap) or by hand, and moves the Engine forward by
 * frames or seconds. It then asserts on positions, fog, cameras, HUD textures and static flags.
 * Statics on Menu, Leveltarget, Introcam, Finishblast, triggercheck and others are set before the
 * engine runs, so that each case takes a chosen branch. LevelStartTests covers level placement,
 * bike and camera framing, the intro and Skip. HudTests covers help flags, pause, sound, the
 * target panel and the screen pause menu.
 */
using UnityEngine;
using Xunit;
using static LevelScene;

public class LevelStartTests
{
	/// <summary>
	/// Each row gives a level number, the colour band the fog must take (0 means the fog colour set
	/// below must stay) and the fog density. Level 12, for example, expects col6, seen as red 0.6,
	/// with density 0.009. Level 41 keeps red 0.99.
	/// </summary>
	[Theory]
	[InlineData(3, 1, 0.005f)]
	[InlineData(12, 6, 0.009f)]
	[InlineData(13, 2, 0.005f)]
	[InlineData(20, 3, 0.005f)]
	[InlineData(30, 4, 0.005f)]
	[InlineData(40, 5, 0.005f)]
	[InlineData(41, 0, 0.005f)]
	public void TheLevelIsPlacedAndFoggedByItsBand(int level, int band, float density)
	{
		Engine.Reset("Mylevel");
		Menu.Levelnumber = level;
		// A red of 0.99 matches none of the six column colours, so an unchanged fog colour is what
		// marks the band-0 case.
		RenderSettings.fogColor = new Color(0.99f, 0, 0);
		var host = new GameObject("Levels");
		host.transform.position = new Vector3(5, 0, 0);
		var levels = host.AddComponent<Enablelevel>();
		levels.Levels = new GameObject[42];
		// Forty-two prefabs, LEVEL0 to LEVEL41, cover every level number in the rows. The chosen
		// one is found below by its "(Clone)" name, the suffix Unity gives to instantiated copies.
		for (int i = 0; i < 42; i++) levels.Levels[i] = new GameObject("LEVEL" + i);
		// Sets the public fields col1 to col6 by reflection, each with red i/10, so the fog's red
		// channel shows which colour was applied: col3 gives 0.3.
		for (int i = 1; i <= 6; i++) typeof(Enablelevel).GetField("col" + i).SetValue(levels, new Color(i / 10f, 0, 0));
		Engine.Step();
		// The clone of the chosen level must stand at the Levels host's position, (5,0,0), not at
		// the origin.
		Assert.Equal(host.transform.position, GameObject.Find("LEVEL" + level + "(Clone)").transform.position);
		Assert.Equal(band == 0 ? 0.99f : band / 10f, RenderSettings.fogColor.r);
		Assert.Equal(density, RenderSettings.fogDensity);
	}

	/// <summary>
	/// Each row names a camera state and the offset from the bike body at which the main camera
	/// must settle.
	/// </summary>
	[Theory]
	[InlineData("intro", 0, 1, -10)]
	[InlineData("riding", -1.5f, 1.5f, -2.5f)]
	[InlineData("stunt", 1.5f, 0, -3)]
	[InlineData("long", -5, 1.5f, -10)]
	[InlineData("finish", 40, -3, -5)]
	public void TheBikeStartsAtPlayerposAndTheCameraFramesItByState(string state, float x, float y, float z)
	{
		// Only the intro row passes false, as the intro tests below do.
		Fresh(state != "intro");
		Assert.Equal(Origin, GameObject.Find("modified_arj5_3_orgnew_b(Clone)").transform.position);
		// At most one of these three flags is true per row; intro and riding leave all of them
		// false.
		Motorcycle_Controller.Mee.Isplayinganim = state == "stunt";
		triggercheck.islongview = state == "long";
		Finishblast.isfinished = state == "finish";
		// Four seconds for the intro and eight for the others let the camera settle to within 0.05
		// units.
		Engine.Run(state == "intro" ? 4 : 8);
		Transform cam = GameObject.Find("Main Camera").transform;
		Assert.True(Vector3.Distance(Body.transform.position + new Vector3(x, y, z), cam.position) < 0.05f);
		// A dot product above 0.999 between the camera's forward vector and the direction to the
		// body means the camera looks straight at the bike.
		Assert.True(Vector3.Dot(cam.forward, (Body.transform.position - cam.position).normalized) > 0.999f);
	}

	[Fact]
	public void TheSideCamerasFollowTheirPlayerAndTheDragCameraMovesABodyUnderTheMouse()
	{
		Engine.Reset();
		var player = new GameObject("Rider") { tag = "Player" };
		player.transform.position = new Vector3(10, 0, 0);
		new GameObject("Player1");
		// The follow camera must settle at (10,3,6), which is the player's position plus (0,3,6).
		var follow = new GameObject("Followcam").AddComponent<camfollow>();
		var side = new GameObject("Sidecam").AddComponent<camera>();
		side.player = player.transform;
		side.relCameraPos = new Vector3(0, 2, -6);
		var main = new GameObject("Main Camera") { tag = "MainCamera" };
		main.AddComponent<Camera>();
		main.AddComponent<camnew10>().NeedMouseOver = true;
		main.AddComponent<camControlKran>();
		var box = new GameObject("Box");
		box.AddComponent<BoxCollider>();
		box.AddComponent<Rigidbody>().useGravity = false;
		box.transform.position = new Vector3(0, 0, 5);
		Engine.Run(5);
		Assert.True(Vector3.Distance(new Vector3(10, 3, 6), follow.transform.position) < 0.01f);
		// After a 90-degree turn about y, that offset is turned with the player: (0,0,6) becomes
		// (6,0,0), which gives the expected (16,3,0).
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Run(5);
		Assert.True(Vector3.Distance(new Vector3(16, 3, 0), follow.transform.position) < 0.01f);
		float ground = side.transform.position.z;
		// With the bike in the air, the side camera must rise more than 5 units in z and still
		// face the player.
		wheelalignment.isair = true;
		Engine.Run(5);
		Assert.True(side.transform.position.z > ground + 5);
		Assert.True(Vector3.Dot(side.transform.forward, (player.transform.position - side.transform.position).normalized) > 0.99f);
		// The drag button is held while the mouse goes down and moves, with a frame after each
		// input so the scripts read it.
		Engine.Button("Drag Button", true);
		Engine.MouseDown(640, 360);
		Engine.Step();
		Engine.MouseMove(700, 360);
		Engine.Step();
		// With NeedMouseOver set, a 60-pixel move carries the box, which stands at z 5, to x 0.51.
		Assert.Equal(0.51f, box.transform.position.x, 2);
		main.GetComponent<camnew10>().NeedMouseOver = false;
		// With NeedMouseOver cleared, a further 60 pixels carries the box to x 1.
		Engine.MouseMove(760, 360);
		Engine.Step();
		Assert.Equal(1, box.transform.position.x, 2);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheIntroFliesItsWaypointsThenTheMainCameraTheControlsAndTheTimerComeOn()
	{
		Fresh(false);
		// At 0.2 seconds there is no main camera yet, Accel is hidden, nowstart is false and Skip
		// is shown.
		Engine.Run(0.2f);
		Assert.Null(Camera.main);
		Assert.False(GameObject.Find("Accel").guiTexture.enabled || Introcam.nowstart);
		Assert.True(GameObject.Find("Skip").guiTexture.enabled);
		Engine.Run(1.1f);
		Assert.NotNull(GameObject.Find("Cam2").GetComponent<Introcam>());
		// Introcam is still on Cam2 at 1.3 seconds and gone by 1.6 seconds. The hand-over switches
		// on the main camera, Accel and nowstart, and switches off Cam2 and Skip.
		Engine.Run(0.3f);
		Assert.Null(GameObject.Find("Cam2").GetComponent<Introcam>());
		Assert.Same(GameObject.Find("Main Camera").camera, Camera.main);
		Assert.False(GameObject.Find("Cam2").camera.enabled || GameObject.Find("Skip").guiTexture.enabled);
		Assert.True(GameObject.Find("Accel").guiTexture.enabled && Introcam.nowstart);
		// startTime must fall in the same window in which the intro ended.
		Assert.InRange(Leveltarget.startTime, 1.45f, 1.6f);
		Fresh(false);
		// With loop cleared, the hand-over is already done at 1.1 seconds, while the looping run
		// still had its Introcam at 1.3.
		GameObject.Find("Cam2").GetComponent<Introcam>().loop = false;
		Engine.Run(1.1f);
		Assert.Null(GameObject.Find("Cam2").GetComponent<Introcam>());
		Assert.Same(GameObject.Find("Main Camera").camera, Camera.main);
	}

	[Fact]
	public void SkipEndsTheIntroAtOnce()
	{
		Fresh(false);
		Engine.Run(0.5f);
		Vector2 skip = At("Skip");
		Engine.Click(skip.x, skip.y);
		// One 0.05-second step after the click on Skip's screen point is enough to end the intro.
		Engine.Run(0.05f);
		Assert.True(Introcam.isskiped && Introcam.nowstart);
		Assert.NotNull(Camera.main);
	}
}

public class HudTests
{
	/// <summary>
	/// Reached through Hud's transform because Unity's GameObject.Find skips inactive objects, and
	/// Pausesetup is inactive whenever the game is not paused.
	/// </summary>
	static GameObject Pausesetup { get { return Hud.transform.Find("Pausesetup").gameObject; } }

	[Fact]
	public void TheLevelSetsTheHelpFlagsLaysOutTheControlsAfterFiveSecondsAndCountsDownTheTargetTime()
	{
		Fresh(false, 90);
		foreach (string help in new[] { Leveltarget.Stunthelp, Leveltarget.Wheelhelp, Leveltarget.Snaphelp })
			Assert.Equal("false", PlayerPrefs.GetString(help));
		// Before five seconds, Controls sits at x 100 and Accel keeps an 80 by 80 inset. After
		// five seconds, Accel and Left move to their laid-out points.
		Assert.Equal(100, GameObject.Find("Controls").transform.position.x);
		Assert.Equal(new Rect(0, 0, 80, 80), GameObject.Find("Accel").guiTexture.pixelInset);
		Engine.Run(5);
		Assert.Equal(new Vector3(0.8f, 0.14f, 10), GameObject.Find("Accel").transform.position);
		Assert.Equal(new Vector3(0.02f, 0.03f, 10), GameObject.Find("Left").transform.position);
		Assert.False(SmoothFollowCs.Isintro);
		Engine.Run(10);
		Assert.InRange(Leveltarget.roundedRestSeconds, 77, 79);
	}

	/// <summary>
	/// Only the empty state pauses. An open help panel, a finished level or a time scale already at
	/// 0 each make the Pausebutton tap do nothing.
	/// </summary>
	[Theory]
	[InlineData("")]
	[InlineData("Level1help")]
	[InlineData("Level2help")]
	[InlineData("finished")]
	[InlineData("stopped")]
	public void PauseStopsTheGameUnlessAHelpShowsTimeIsStoppedOrTheLevelIsFinished(string state)
	{
		Fresh();
		Leveltarget.Mee.Level1help.SetActive(state == "Level1help");
		Leveltarget.Mee.Level2help.SetActive(state == "Level2help");
		Finishblast.isfinished = state == "finished";
		Time.timeScale = state == "stopped" ? 0 : 1;
		Tap(UiCam, "Pausebutton");
		Assert.Equal(state == "", Pausesetup.activeSelf);
		// While paused, Controls cannot be found, and it is found again after Continue.
		Assert.Equal(state == "", GameObject.Find("Controls") == null);
		if (state != "") return;
		Assert.Equal(0, Time.timeScale);
		Tap(UiCam, "Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Pausesetup.activeSelf);
		Assert.NotNull(GameObject.Find("Pausebutton"));
		Assert.NotNull(GameObject.Find("Controls"));
	}

	[Theory]
	[InlineData("Replay", "Mylevel")]
	[InlineData("Home", "Menu")]
	public void InPauseSoundTogglesReplayResetsTheLevelAndHomeGoesToTheMenu(string button, string level)
	{
		Fresh();
		// Nonzero values, so that a reset by Replay shows as zeros and Home shows them kept.
		Leveltarget.Stunttarget = 3;
		triggercheck.savepos = Vector3.one;
		Tap(UiCam, "Pausebutton");
		// The first Sound tap mutes (volume 0, the "Mute" sprite) and the second unmutes (volume
		// 1).
		Tap(UiCam, "Sound");
		Assert.True(Menu.Ismute);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("Mute", GameObject.Find("Sound").GetComponent<SpriteRenderer>().sprite.name);
		Tap(UiCam, "Sound");
		Assert.False(Menu.Ismute);
		Assert.Equal(1, AudioListener.volume);
		Tap(UiCam, button);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		bool reset = button == "Replay";
		// Replay reloads Mylevel with the intro on, savepos at zero and Stunttarget at 0. Home
		// loads Menu and leaves them as set.
		Assert.Equal(reset, SmoothFollowCs.Isintro);
		Assert.Equal(reset, triggercheck.savepos == Vector3.zero);
		Assert.Equal(reset ? 0 : 3, Leveltarget.Stunttarget);
	}

	[Fact]
	public void TheTargetPanelShowsFourSecondsAfterTheFirstLoadOnlyAndStopsTimeUntilAHelpTap()
	{
		Fresh();
		// A count of 0 stands for the first load, the only one that shows the target panel.
		Uihitcontroller.Showtargetcount = 0;
		Application.LoadLevel("Mylevel");
		// The panel is hidden at 3.9 seconds and shown by 4.1, with time stopped until Help2 is
		// tapped.
		Engine.Run(3.9f);
		GameObject target = Hud.transform.Find("Target").gameObject;
		Assert.False(target.activeSelf);
		Engine.Run(0.2f);
		Assert.True(target.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Tap(UiCam, "Help2");
		Assert.False(target.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// On the second load the panel stays hidden past 4.5 seconds.
		Application.LoadLevel("Mylevel");
		Engine.Run(4.5f);
		Assert.False(Hud.transform.Find("Target").gameObject.activeSelf);
	}

	[Theory]
	[InlineData("Pausecontinue", "Mylevel")]
	[InlineData("Pausereplay", "Mylevel")]
	[InlineData("LevelReplay", "Mylevel")]
	[InlineData("Pausehome", "Menu")]
	[InlineData("LevelHome", "Menu")]
	public void TheScreenPauseMenuContinuesReplaysOrGoesHome(string button, string level)
	{
		Fresh();
		// Controls disabled and time stopped put the scene in its paused state before the screen
		// button is clicked.
		Leveltarget.Mee.Disablecontrols();
		Time.timeScale = 0;
		Vector2 p = At(button);
		Engine.Click(p.x, p.y);
		Engine.Step();
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		// Each button is told apart by its own mark. Pausecontinue unpauses and puts Controls at x
		// 0, Pausereplay sets savepos to Origin and isreset, and LevelReplay sets skipIt.
		Assert.Equal(button == "Pausecontinue", !Leveltarget.ispaused && GameObject.Find("Controls").transform.position.x == 0);
		Assert.Equal(button == "Pausereplay", triggercheck.savepos == Origin && Leveltarget.isreset);
		Assert.Equal(button == "LevelReplay", Leveltarget.skipIt);
	}
}
