/*
 * xUnit tests for the level scene, grouped by area: riding, stunts, triggers and wheels. Most
 * tests start from LevelScene's Fresh(), which is imported with using static along with Hold, Air,
 * Touch, Thing, Tap and the bike parts. They then act through held controls, sent trigger or
 * collision messages and Engine.Run, and assert on rigidbody state and on the game's static
 * fields. Most of them end by requiring Engine.Errors to be empty.
 */
using UnityEngine;
using Xunit;
using static LevelScene;

public class RideTests
{
	/// <summary>
	/// Read fresh on every access. A negative z is forward drive in these tests: holding Accel
	/// pushes it below -15.
	/// </summary>
	static Vector3 Spin { get { return RearWheel.rigidbody.angularVelocity; } }
	/// <summary>
	/// transform.Find is used because GameObject.Find would not return Animset1 while it is
	/// inactive, and the tests assert that it is inactive.
	/// </summary>
	static GameObject Set { get { return GameObject.Find("Hud").transform.Find("Animset1").gameObject; } }

	[Fact]
	public void TheControlsDriveTheBikeAndTheStuntButtonsShowOnlyInTheAir()
	{
		Fresh();
		Hold("Accel", 0.5f);
		// Half a second of Accel must spin the rear wheel faster than -15 on z and move the body
		// forward.
		Assert.True(Spin.z < -15);
		Assert.True(Body.rigidbody.velocity.x > 1);
		float speed = Body.rigidbody.velocity.x;
		Hold("Brake", 0.5f);
		// Braking must at least halve the forward speed and bring the rear spin back above -15.
		Assert.True(Body.rigidbody.velocity.x < speed / 2 && Spin.z > -15);
		Hold("Left", 0.2f);
		Assert.True(Body.rigidbody.angularVelocity.z > 0);
		// Right is held twice as long as Left, so the assertion sees a negative z only after the
		// positive spin from Left has been reversed.
		Hold("Right", 0.4f);
		Assert.True(Body.rigidbody.angularVelocity.z < 0);
		// The stunt set is hidden on the ground, appears in the air and hides again on landing,
		// matching wheelalignment.isair.
		Assert.False(Set.activeSelf);
		Air(true);
		Assert.True(Set.activeSelf && wheelalignment.isair);
		Air(false);
		Assert.False(Set.activeSelf || wheelalignment.isair);
		Assert.Empty(Engine.Errors);
	}

	[Theory]
	[InlineData("Rock")]
	[InlineData("Finish")]
	public void NothingDrivesTheBikeAfterACrashOrTheFinish(string what)
	{
		Fresh();
		// Finish is a ready-made object; any other name is spawned through Thing.
		Touch(BodyTrigger, what == "Finish" ? Finish : Thing(what));
		Hold("Accel", 0.5f);
		// After either a crash or the finish, Accel must leave the rear wheel at exactly zero
		// spin, and going airborne must not show the stunt set.
		Assert.Equal(Vector3.zero, Spin);
		Air(true);
		Assert.False(Set.activeSelf);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EachFullTurnInTheAirScoresAFlipAndLandingStartsTheCountAgain()
	{
		Fresh();
		Air(true);
		// -π rad/s is half a turn per second, so at that rate a full turn takes 2 s. After 2.5 s
		// exactly one flip scores 1000.
		Body.rigidbody.angularVelocity = new Vector3(0, 0, -Mathf.PI);
		Engine.Run(2.5f);
		Assert.Equal(1000, Motorcycle_Controller.score);
		Air(false);
		Engine.Run(1.5f);
		// Landing resets the count. The 1.5 s of air after that is only 0.75 of a turn, so the
		// score stays at 1000. Another 0.6 s makes 2.1 s, past one full turn, and the score
		// reaches 2000.
		Air(true);
		Engine.Run(1.5f);
		Assert.Equal(1000, Motorcycle_Controller.score);
		Engine.Run(0.6f);
		Assert.Equal(2000, Motorcycle_Controller.score);
	}
}

public class StuntTests
{
	/// <summary>
	/// Spins of -20 and -15.2 are past -15 and score 600 in half a second. A spin of 14.5 goes the
	/// other way and is under 15 in size, so it scores nothing.
	/// </summary>
	[Theory]
	[InlineData(-20f, 600)]
	[InlineData(-15.2f, 600)]
	[InlineData(14.5f, 0)]
	public void AWheelieInTheStuntZoneScoresWhileTheRearWheelSpinsPastFifteenAndGroundThenCrashes(float spin, int scored)
	{
		Fresh();
		// The trigger messages go straight to the front wheel, so no physics contact is needed to
		// enter the stunt zone.
		FrontWheel.SendMessage("OnTriggerEnter", Thing("Zone", "Stuntmodeon").collider);
		RearWheel.rigidbody.angularVelocity = new Vector3(0, 0, spin);
		Engine.Run(0.5f);
		Assert.Equal(scored, Uihitcontroller.Stuntscore);
		// After the wheel leaves the zone, a further half second must change neither the score nor
		// the crash flag.
		FrontWheel.SendMessage("OnTriggerExit", Thing("Zoneoff", "Stuntmodeoff").collider);
		Engine.Run(0.5f);
		Assert.Equal(scored, Uihitcontroller.Stuntscore);
		Assert.False(Motorcycle_Controller.crash);
		// Back in the zone, ground contact on the front wheel crashes the bike. The crash slows
		// time to 0.25, frees the front wheel's joint and the rear fork's hinge, and sets the body
		// capsule's radius to 0.25.
		FrontWheel.SendMessage("OnTriggerEnter", GameObject.Find("Zone").collider);
		Touch(FrontWheel, GameObject.Find("Ground"), "OnCollisionStay");
		Assert.True(Motorcycle_Controller.crash);
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Null(FrontWheel.GetComponent<ConfigurableJoint>().connectedBody);
		Assert.Null(GameObject.Find("rear fork").GetComponent<HingeJoint>().connectedBody);
		Assert.Equal(0.25f, Body.GetComponent<CapsuleCollider>().radius);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AStuntTapPlaysTheStuntWhoseEndAddsItsNumberTimesAThousandAndBringsUpTheNextButton()
	{
		Fresh();
		Air(true);
		// A preset Stuntscore of 340 makes the sum checkable: stunt 2 adds 2 × 1000 = 2000, so
		// Finalscore is 340 + 2000 = 2340.
		Uihitcontroller.Stuntscore = 340;
		Tap(UiCam, "Stuntbutton2");
		Assert.True(Motorcycle_Controller.Mee.Isplayinganim);
		Assert.Equal(2, GameObject.Find("rider").GetComponent<Animator>().GetInteger("Stunt"));
		Engine.Run(1.5f);
		Assert.False(Motorcycle_Controller.Mee.Isplayinganim);
		Assert.Equal(2000, Uihitcontroller.Addedscore);
		Assert.Equal(2340, Uihitcontroller.Finalscore);
		// A finished stunt counts toward Stunttarget, and button 2 gives way to button 3.
		Assert.Equal(1, Leveltarget.Stunttarget);
		Assert.Null(GameObject.Find("Stuntbutton2"));
		Assert.NotNull(GameObject.Find("Stuntbutton3"));
		Engine.Run(1.5f);
		// The displayed score needs the extra 1.5 s before its text reads the final 2340.
		Assert.Equal("2340", GameObject.Find("Stuntscore").GetComponent<TextMesh>().text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AStuntEndingAfterACrashAddsNoBonus()
	{
		Fresh();
		Air(true);
		Tap(UiCam, "Stuntbutton2");
		// A crash while the stunt animation plays means that, once the animation ends at 1.6 s,
		// neither the bonus nor the stunt target is counted.
		Touch(BodyTrigger, Thing("Rock"));
		Engine.Run(1.6f);
		Assert.False(Motorcycle_Controller.Mee.Isplayinganim);
		Assert.Equal(0, Uihitcontroller.Addedscore);
		Assert.Equal(0, Leveltarget.Stunttarget);
	}
}

public class TriggerTests
{
	/// <summary>
	/// Looked up again on every access, like the helpers in RideTests.
	/// </summary>
	static Soundmanager Sound { get { return GameObject.Find("Soundmanager").GetComponent<Soundmanager>(); } }

	[Theory]
	[InlineData("Crashes", 0)]
	[InlineData("Rocks", 2)]
	public void ACrashHappensOnceAndSoundsByItsParentButNotOnLayerFifteen(string parent, int clip)
	{
		Fresh();
		// A body-trigger hit on layer 15 does not crash the bike.
		Touch(BodyTrigger, Thing("Sign", layer: 15));
		Assert.False(Motorcycle_Controller.crash);
		Touch(BodyTrigger, Thing("Rock", parent: parent));
		// A second rock after the first does not count again: Leveltarget.count stays at 1. The
		// clip is one of a pair picked by the parent: Crashes uses clips 0 or 1, Rocks uses 2 or
		// 3.
		Touch(BodyTrigger, Thing("Rock2", parent: parent));
		Assert.True(Motorcycle_Controller.crash);
		Assert.Equal(1, Leveltarget.count);
		Assert.Contains(Sound.audio.clip, new[] { Sound.Clips[clip], Sound.Clips[clip + 1] });
	}

	[Fact]
	public void TheFinishEndsControlAndLevelCompleteEndStopsCrashesAndHidesTheControls()
	{
		Fresh();
		Touch(BodyTrigger, Finish);
		Assert.True(BodyTriggerCs.finish);
		Assert.False(Motorcycle_Controller.isControllable);
		// Once the finish and LevelComplete_End have both been touched, a rock no longer crashes
		// the bike, and within 3 s the Accel control is hidden.
		Touch(BodyTrigger, Thing("LevelComplete_End"));
		Assert.True(BodyTriggerCs.Islevelcompleted && BodyTriggerCs.EditorlevelComplete);
		Touch(BodyTrigger, Thing("Rock"));
		Assert.False(Motorcycle_Controller.crash);
		Engine.Run(3);
		Assert.False(GameObject.Find("Accel").guiTexture.enabled);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheWheelieAndStuntHelpsShowOnceStopTimeAndGoOnATap()
	{
		Fresh();
		// The wheelie help almost stops time (0.0025) and stores "true" in PlayerPrefs under the
		// Leveltarget.Wheelhelp key. The stored value is why touching it a second time leaves the
		// panel hidden.
		Touch(BodyTrigger, Thing("Wheeliehelp", layer: 15));
		Assert.Equal(0.0025f, Time.timeScale);
		Assert.Equal("true", PlayerPrefs.GetString(Leveltarget.Wheelhelp));
		Tap(UiCam, "Level2helpbutton");
		Assert.False(Leveltarget.Mee.Level2help.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Touch(BodyTrigger, GameObject.Find("Wheeliehelp"));
		Assert.False(Leveltarget.Mee.Level2help.activeSelf);
		Touch(BodyTrigger, Thing("Stuntarea", "Stuntmode", 15));
		Assert.True(GameObject.Find("Animset1").activeSelf);
		Air(true);
		// The stunt help, touched while airborne, stops time fully and removes Controls. Tapping
		// Stuntbutton2 both closes the help and restores Controls and time.
		Touch(BodyTrigger, Thing("Stunthelp", layer: 15));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Leveltarget.Mee.Level1help.activeSelf);
		Assert.Null(GameObject.Find("Controls"));
		Tap(UiCam, "Stuntbutton2");
		Assert.False(Leveltarget.Mee.Level1help.activeSelf);
		Assert.NotNull(GameObject.Find("Controls"));
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheTutorialsCreateButtonGoesToTheLevelEditor()
	{
		// This test builds its own tutorial scene instead of calling Fresh(), with both flags
		// preset to true.
		Engine.Reset("TutorialScene");
		TutorialCheck.inTutorialMoode = true;
		BodyTriggerCs.EditorlevelComplete = true;
		new GameObject("body trigger").AddComponent<BodyTriggerCs>();
		var yes = new GameObject("createlvlyes");
		yes.transform.position = new Vector3(0.5f, 0.5f, 0);
		yes.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 1, 1);
		// With a zero scale, the button's screen area is only its 1×1 pixel inset at the viewport
		// centre, and the assertions require the click at 640,360 to hit it.
		yes.transform.localScale = Vector3.zero;
		Engine.Click(640, 360);
		Engine.Run(0.1f);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("LevelEditor", loading.levelname);
		// The tap loads the Loading scene with LevelEditor as its target and clears both flags.
		Assert.False(TutorialCheck.inTutorialMoode || BodyTriggerCs.EditorlevelComplete);
	}

	[Fact]
	public void TheBodysTriggersSetTheCameraSaveAndGroundFlagsAndTheHelpFinishLoadsLevelOne()
	{
		Fresh();
		// These hits go to the body, not the body trigger, and set the camera, ground, boost and
		// save flags, with the saved position expected at Origin.
		Touch(Body, Thing("Trigger", "Trigger"));
		Touch(Body, Thing("Savepoint", "Savepoint1"));
		Touch(Body, Thing("Boost"));
		Touch(Body, GameObject.Find("Ground"), "OnCollisionStay");
		Assert.True(triggercheck.istriggered && triggercheck.isground && Leveltarget.isboost);
		Assert.Equal(Origin, triggercheck.savepos);
		Touch(Body, Thing("Long", "Longtrigger"));
		Assert.True(triggercheck.islongview);
		// The long view is timed. At 1.1 s the Accel help has moved to y -1.5, and by 3.1 s the
		// long view is off again.
		Engine.Run(1.1f);
		Assert.Equal(-1.5f, GameObject.Find("Accelhelp").transform.position.y, 3);
		Engine.Run(2);
		Assert.False(triggercheck.islongview);
		Touch(Body, Thing("On", "Longcamon"));
		Assert.True(triggercheck.islongview);
		Touch(Body, Thing("Off", "Longcamoff"));
		Touch(Body, GameObject.Find("Ground"), "OnCollisionExit");
		Assert.False(triggercheck.islongview || triggercheck.isground);
		// The finish disables the body trigger's box collider, and istriggered clears within 5.1
		// s.
		Touch(Body, Finish);
		Assert.False(BodyTrigger.GetComponent<BoxCollider>().enabled);
		Engine.Run(5.1f);
		Assert.False(triggercheck.istriggered);
		// The help finish moves Controls to x 10 at once and loads LEVEL1 within 1.1 s.
		Touch(Body, Thing("Help", "Helpfinish"));
		Assert.Equal(10, GameObject.Find("Controls").transform.position.x);
		Engine.Run(1.1f);
		Assert.Equal("LEVEL1", Application.loadedLevelName);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheWheelsTriggersTurnTheCameraBoostForASecondSaveAndBlastTheBike()
	{
		Fresh();
		// Cleared first, so the assertion shows that camTrigger set it.
		tireCamSwitch.changeCamAngle = false;
		Touch(RearWheel, Thing("camTrigger"));
		Touch(RearWheel, Thing("savePoint"));
		Touch(RearWheel, Thing("Booster"));
		Assert.True(tireCamSwitch.changeCamAngle && tireCamSwitch.savedPoint && tireCamSwitch.boosterEnable);
		Assert.Equal(Origin, tireCamSwitch.bikeposNew);
		Engine.Run(0.5f);
		// The booster pushes the body past 100 in x within half a second. It ends by 1.1 s, after
		// which the x velocity is unchanged over a further 0.1 s.
		Assert.True(Body.rigidbody.velocity.x > 100);
		Engine.Run(0.6f);
		Assert.False(tireCamSwitch.boosterEnable);
		float speed = Body.rigidbody.velocity.x;
		Engine.Run(0.1f);
		Assert.Equal(speed, Body.rigidbody.velocity.x);
		new GameObject("polySurface1");
		GameObject dynamite = Thing("Dynamite");
		// The dynamite sits 7 units right of Origin. The explosion must appear at that spot,
		// remove the front fork and throw the front wheel upward, and bombblasted clears within
		// 1.1 s.
		dynamite.transform.position = Origin + Vector3.right * 7;
		Touch(RearWheel, dynamite);
		Assert.True(Motorcycle_Controller.crash && tireCamSwitch.bombblasted);
		Assert.True(GameObject.Find("Explosion").particleSystem.isPlaying);
		Assert.Equal(dynamite.transform.position, GameObject.Find("Explosion").transform.position);
		Assert.Null(GameObject.Find("front fork"));
		Engine.Run(0.5f);
		Assert.True(FrontWheel.rigidbody.velocity.y > 0);
		Engine.Run(0.6f);
		Assert.False(tireCamSwitch.bombblasted);
		Assert.Empty(Engine.Errors);
	}
}

public class WheelTests
{
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void WheelsSitOnTheGroundOrHangAtFullSuspensionAndTurnByRpm(bool ground)
	{
		// An empty scene in which the ground collider is switched on or off picks between the
		// grounded and airborne cases.
		Engine.Reset();
		var floor = new GameObject("Ground");
		floor.AddComponent<BoxCollider>().enabled = ground;
		floor.transform.position = new Vector3(0, -1, 0);
		var wheel = new GameObject("wheel").AddComponent<WheelCollider>();
		wheel.rpm = 100;
		var a = new GameObject("a").AddComponent<wheelalign>();
		var b = new GameObject("b").AddComponent<wheelalignment>();
		a.corresponding = b.corresponding = wheel;
		new GameObject("tire").AddComponent<tireRevolve>()._y = 2;
		Engine.Step();
		// A grounded wheel sits at y 0, while a wheel in the air hangs at y -0.3. Both aligners
		// follow the same WheelCollider, so they end up at the same spot.
		Assert.Equal(new Vector3(0, ground ? 0 : -0.3f, 0), a.transform.position);
		Assert.Equal(a.transform.position, b.transform.position);
		Assert.Equal(!ground, wheelalignment.isair);
		// 100 rpm is 600 degrees per second, so the expected 10 degrees matches one step of 1/60
		// s. The second aligner shows the same turn as z 350 with y at 270.
		Assert.Equal(10, a.transform.eulerAngles.x, 2);
		Assert.Equal(new Vector3(0, 270, 350), b.transform.eulerAngles);
		Assert.Equal(2, GameObject.Find("tire").transform.eulerAngles.y, 3);
	}
}
