/*
 * Rides the Mylevel scene that LevelScene builds to its end states: finish, crash and level fail,
 * retry from a save point, shot capture, and the tutorial flag. Each fact starts with Fresh, which
 * resets the statics and rebuilds the scene, then sends contacts with Touch, taps through a camera
 * with Tap, and advances time with Engine.Run. Logged captures the log text used for the ad and
 * share checks.
 */
using UnityEngine;
using Xunit;
using static LevelScene;
using static Logs;

public class LevelEndTests
{
	/// <summary>
	/// Looked up on each use because Build assigns a new Levelcomplete every time the scene is
	/// rebuilt.
	/// </summary>
	static Levelcompletenew Panel { get { return Levelcomplete.GetComponent<Levelcompletenew>(); } }

	[Theory]
	[InlineData(5, 6)]
	[InlineData(3, 5)]
	public void TheFinishBlastsThenLevelCompleteUnlocksTheNextLevelOnlyFromTheHighestAndPaysAQuarterRoundedUp(int level, int unlocked)
	{
		Fresh();
		Menu.Levelnumber = level;
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		PlayerPrefs.SetInt(gameEnum.Earnedcash, 100);
		Motorcycle_Controller.score = 1000;
		Uihitcontroller.Finalscore = 3000;
		Touch(BodyTrigger, Finish);
		Assert.True(Finishblast.isfinished && GameObject.Find("Fireworks").particleSystem.isPlaying);
		// The panel shows between 1.9 and 2.1 seconds after the finish.
		Engine.Run(1.9f);
		Assert.False(Levelcomplete.activeSelf);
		Engine.Run(0.2f);
		Assert.True(Levelcomplete.activeSelf);
		Assert.True(Leveltarget.ispaused);
		Assert.Equal(100, GameObject.Find("Controls").transform.position.x);
		Assert.Equal(unlocked, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// A quarter of the 6002 total is 1500.5, rounded up to 1501 on top of the 100 already
		// earned.
		Assert.Equal(100 + 1501, PlayerPrefs.GetInt(gameEnum.Earnedcash));
		Assert.Equal(0, Uihitcontroller.Finalscore);
		Assert.True(Menu.islevelcomplete && SmoothFollowCs.Isintro);
		Engine.Run(5);
		Assert.Equal("3000", Panel.Levelscoretxt.text);
		Assert.Equal("1000", Panel.Flipscoertxt.text);
		Assert.Equal("1000", Panel.Timebounstxt.text);
		Assert.Equal("6002", Panel.Totalscoretxt.text);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AFinishAfterACrashCountsForNothingAndACrashAfterTheFinishFailsNothing(bool crashFirst)
	{
		Fresh();
		// A rock before the finish makes the finish count for nothing; the tree after the finish
		// leaves the complete panel up, and Levelfail is found only on the crash-first run.
		if (crashFirst) Touch(BodyTrigger, Thing("Rock"));
		Touch(BodyTrigger, Finish);
		Touch(BodyTrigger, Thing("Tree"));
		Engine.Run(2.1f);
		Assert.Equal(!crashFirst, Finishblast.isfinished);
		Assert.Equal(!crashFirst, Levelcomplete.activeSelf);
		Assert.Equal(crashFirst, GameObject.Find("Levelfail") != null);
	}

	[Theory]
	[InlineData("Home", "Menu")]
	[InlineData("Next", "Menu")]
	[InlineData("Replay", "Loading")]
	public void LevelCompleteGoesHomeOnOrReplays(string button, string level)
	{
		Fresh();
		Finished();
		// Disabled so the follow camera cannot move Camera.main while Tap has it aimed.
		SmoothFollowCs.Mee.enabled = false;
		Engine.Run(1.5f);
		Tap(Camera.main, button);
		Engine.Run(0.2f);
		Assert.Equal(level, Application.loadedLevelName);
		// Home and Next set Snaphelp to true and Replay does not; only Next sets Havtopurchase,
		// though it loads Menu like Home.
		Assert.Equal(button != "Replay", PlayerPrefs.GetString(Leveltarget.Snaphelp) == "true");
		Assert.Equal(button == "Next", Levelcompletenew.Havtopurchase);
		if (button == "Replay") Assert.Equal("Mylevel", loading.levelname);
	}

	[Fact]
	public void OnLevelOneTheSnapButtonPulsesAndSnapsOpensTheShotsUntilScreenshotback()
	{
		Fresh();
		Menu.Levelnumber = 1;
		Uihitcontroller.Finalscore = 3000;
		Finished();
		SmoothFollowCs.Mee.enabled = false;
		Assert.True(Panel.Snapbg.activeSelf);
		// This tap, before the pulse has run, leaves the shots closed.
		Tap(Camera.main, "Snaps");
		Assert.False(Panel.Swipeobj.activeSelf);
		// By 5.3 seconds the pulsing Snaps button has shrunk below 0.9; the next tap opens the
		// shots, hides the buttons and texts, and drops its sorting order to 0.
		Engine.Run(5.3f);
		Assert.True(Panel.Snaps.transform.localScale.x < 0.9f);
		Engine.Run(0.6f);
		Tap(Camera.main, "Snaps");
		Assert.True(Panel.Swipeobj.activeSelf && Panel.Nextbg.activeSelf);
		Assert.False(Panel.Btns.activeSelf || Panel.Textgroup.activeSelf);
		Assert.Equal(0, Panel.Snaps.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal("3000", Panel.Levelscoretxt.text);
		Assert.Equal("5002", Panel.Totalscoretxt.text);
		Engine.Run(1);
		Tap(Camera.main, "Screenshotback");
		Assert.True(Panel.Btns.activeSelf && Panel.Textgroup.activeSelf);
		Assert.False(Panel.Swipeobj.activeSelf || Panel.Snapbg.activeSelf);
		// After 0.45 seconds the Next button has grown past 1.1 in its pulse.
		Engine.Run(0.45f);
		Assert.True(Panel.Next.transform.localScale.x > 1.1f);
		Assert.Contains("share asked", Logged(() => Tap(Camera.main, "Share")));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ACrashStartsLevelFailOnceWhichHidesPauseCountsSoundsShowsAnAdAndStopsTime()
	{
		Fresh();
		Touch(BodyTrigger, Thing("Rock"));
		// Levelfail appears between 1.5 and 1.6 seconds after the crash.
		Engine.Run(1.5f);
		Assert.Null(GameObject.Find("Levelfail"));
		Engine.Run(0.1f);
		var fail = GameObject.Find("Levelfail").GetComponent<Levelfail>();
		Assert.True(fail.enabled);
		Assert.Null(GameObject.Find("Pausebutton"));
		Assert.Equal(1, Leveltarget.Noofcrashes);
		Assert.Same(GameObject.Find("Soundmanager").GetComponent<Soundmanager>().Clips[4], fail.audio.clip);
		Assert.True(fail.audio.isPlaying);
		// A ground contact on the front wheel after the crash does not add a second crash.
		Touch(FrontWheel, GameObject.Find("Ground"), "OnCollisionStay");
		string log = Logged(() => Engine.Run(1));
		Assert.DoesNotContain("LEVEL_FAIL", log);
		Assert.Equal(1, Time.timeScale);
		// The ad request and the time stop come between 1 and 1.15 seconds after that contact.
		log = Logged(() => Engine.Run(0.15f));
		Assert.Contains("ad asked for LEVEL_FAIL", log);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(3);
		Assert.Equal(1, Leveltarget.Noofcrashes);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TryAgainReloadsTheLevelWithTheBikeAtTheLastSavePoint()
	{
		Fresh();
		GameObject save = Thing("Save", "Savepoint1");
		// The save point is 20 units ahead of the origin; the reloaded bike clone must appear
		// there.
		save.transform.position = Origin + Vector3.right * 20;
		Touch(Body, save);
		Touch(BodyTrigger, Thing("Rock"));
		Engine.Run(3);
		// The reload brings time scale back to 1, skips the intro and clears the crash flag.
		Tap(UiCam, "Levelreplay");
		Engine.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(save.transform.position, GameObject.Find("modified_arj5_3_orgnew_b(Clone)").transform.position);
		Assert.True(Introcam.isskiped);
		Assert.False(Motorcycle_Controller.crash);
		Assert.Null(GameObject.Find("Levelfail"));
	}

	[Fact]
	public void CaptureKeepsUpToNineShotsWithASoundAndTheShotsShowOnTheirQuadsThenClear()
	{
		Fresh();
		capture.Mee.Resetcapture();
		for (int i = 0; i < 10; i++)
		{
			// Ten captures on layer 15, one frame apart; afterwards slots 1 to 9 hold shots and
			// slot 0 stays null.
			Touch(BodyTrigger, Thing("Shot" + i, "Capture", 15));
			Engine.Step();
		}
		Assert.Null(capture.Photosarray[0]);
		for (int i = 1; i <= 9; i++) Assert.Equal(0x89, capture.Photosarray[i][0]);
		var sound = GameObject.Find("Soundmanager").GetComponent<Soundmanager>();
		Assert.Same(sound.Clips[6], sound.audio.clip);
		// Slot 5 is emptied first, so its quad is hidden while the others get a 732-pixel-wide
		// texture; the same step clears every slot.
		capture.Photosarray[5] = null;
		var photos = new GameObject("Shots").AddComponent<showphotos>();
		photos.Spr1 = new GameObject("Spr1").AddComponent<SpriteRenderer>();
		for (int i = 1; i < 10; i++) (photos.Quads[i] = new GameObject("Quad" + i)).AddComponent<MeshRenderer>();
		Engine.Step();
		Assert.Equal(732, photos.Quads[1].renderer.material.mainTexture.width);
		Assert.False(photos.Quads[5].activeSelf);
		Assert.NotNull(photos.Spr1.sprite);
		Assert.All(capture.Photosarray, Assert.Null);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheTutorialMarksItselfRunningAndResetsItsHelpCount()
	{
		Engine.Reset("TutorialScene");
		// Set opposite to what start should leave, so the checks show the start code sets them.
		TutorialCheck.inTutorialMoode = false;
		TutorialCheck.HelpCount = 4;
		var tutorial = new GameObject("Tutorial").AddComponent<TutorialCheck>();
		Engine.Step();
		Assert.True(TutorialCheck.inTutorialMoode);
		Assert.Equal(0, TutorialCheck.HelpCount);
		Assert.Same(tutorial, TutorialCheck.mee);
	}
}
