/*
 * Tests of the level props built in PropScene. Each test resets Props, builds a Tweeners or
 * Physicals scene or single components, and takes one step so Start runs. It then sends trigger or
 * collision messages with a chosen collider, runs the engine for set times and checks positions,
 * rotations, rigidbody state, texture values or audio. Tags decide what sets a prop off: the same
 * props are sent untagged or wrong-wheel contacts, and the Snapshot must not change.
 */
using UnityEngine;
using Xunit;
using static Props;

public class PropTests
{
	[Fact]
	public void WheelsSetTheTweenObstaclesGoing()
	{
		Props.Reset();
		var s = new Tweeners();
		Engine.Step();
		// Each prop gets the wheel it is wired for: move and group take the rear wheel, turn, plat
		// and anim the front. The faller is hit rather than entered.
		Enter(s.move, s.rear); Enter(s.turn, s.front); Enter(s.plat, s.front); Hit(s.faller, s.front);
		Enter(s.anim, s.front); Enter(s.group, s.rear); Enter(s.lifter, s.rear);
		// 1.05 seconds covers the one-second tweens.
		Engine.Run(1.05f);
		Near(new Vector3(0, -5, 0), s.block.transform.position);
		Turned(0, 0, 90, s.gate.transform);
		Near(new Vector3(10, 0, 0), s.plat.transform.position);
		Turned(60, 0, 0, s.pole.transform); Turned(0, -90, 0, s.gear.transform);
		Assert.Null(GameObject.Find("Rotatbase"));
		Near(new Vector3(4.25f, 72.84031f, -4.834761f), s.curve.transform.position);
		Turned(0, 120, 0, s.rotor.transform);
		Assert.False(s.group.Rotaterparent.rigidbody.isKinematic);
		Assert.False(s.group.Diablecollidergrp.collider.enabled);
		// Over 3 seconds the rope's up.x swings between about ±0.985, and the lift runs from y 0
		// to 5.
		Vector3[] swing = Span(3, () => new Vector3(s.rope.transform.up.x, s.lift.transform.position.y, 0));
		Near(new Vector3(-0.985f, 0, 0), swing[0]);
		Near(new Vector3(0.985f, 5, 0), swing[1]);
	}

	[Fact]
	public void PhysicsObstaclesFallOrBreakOnContact()
	{
		Props.Reset();
		var p = new Physicals();
		Engine.Step();
		// The bridge and the plank react on collision exit, the others on enter.
		Hit(p.launcher, p.bike); Hit(p.orbLauncher, p.bike); Hit(p.ballbridge, p.bike); Hit(p.bridge, p.rear, "OnCollisionExit");
		Hit(p.check, p.plank, "OnCollisionExit"); Enter(p.enabler, p.front); Enter(p.breaker, p.front); Hit(p.fallbridge, p.fallobj);
		Engine.Run(0.6f);
		Assert.True(p.launcher.Ball.transform.position.z < -1);
		Near(new Vector3(3, 0, 0), p.orb.transform.position);
		Assert.False(p.ballbridge.rigidbody.isKinematic);
		Near(new Vector3(3, 1, 0), GameObject.Find("Blast(Clone)").transform.position);
		foreach (GameObject fell in new[] { p.bridge.gameObject, p.plank.gameObject, p.enabler.Objecttobeactivated, p.fallbridge.gameObject, p.fallbridge.Fallingobject.gameObject })
			Assert.True(fell.transform.position.y < -0.5f, fell.name);
		// At 0.6 seconds the bricks have no rigidbody yet. By 1.4 seconds they have one and fly
		// up, and the Blast clone is gone.
		Assert.Null(p.wall.Find("Brick").rigidbody);
		Engine.Run(0.8f);
		Assert.Null(GameObject.Find("Blast(Clone)"));
		foreach (Transform brick in p.wall)
		{
			Assert.Equal(0.1f, brick.rigidbody.mass);
			Assert.True(brick.collider.enabled && brick.rigidbody.velocity.y > 0);
		}
		Assert.NotNull(GameObject.Find("Debris(Clone)"));
		// A hit from an object named Ballbase makes the ball bridge kinematic again.
		Hit(p.ballbridge, Body("Ballbase"));
		Assert.True(p.ballbridge.rigidbody.isKinematic);
	}

	[Fact]
	public void JumpPadCubeAndGearMoveTheirBodies()
	{
		Props.Reset();
		var pad = Add<Bikejump>();
		Rb(pad, false, false);
		Collider rider = Body("Rider");
		Rigidbody body = Rb(rider, false, false);
		var cube = Add<createcubes>();
		Rb(cube, false);
		cube.transform.position = new Vector3(0, 5, 0);
		var gear = Add<gearrotate>();
		gear.dirZ = true; gear.speed = 2;
		Collider player = Body("Player", "Player"), stone = Body("Stone");
		player.transform.parent = stone.transform.parent = gear.transform;
		Engine.Step();
		// The gear's collision exit unparents the Player-tagged child and keeps the untagged
		// stone.
		Hit(pad, rider); Hit(gear, stone, "OnCollisionExit"); Hit(gear, player, "OnCollisionExit");
		Engine.Key(KeyCode.RightControl, true);
		Engine.Run(0.9f);
		// The jump pad gives its own body a y velocity of 200 and the rider more than 100.
		Assert.True(body.velocity.y > 100);
		Assert.Equal(200, pad.rigidbody.velocity.y, 1);
		Assert.True(cube.transform.position.y < 4);
		Assert.Null(player.transform.parent);
		Assert.Equal(gear.transform, stone.transform.parent);
		// The gear turns 2 degrees on z per frame, so the expected angle is 2×frameCount.
		Turned(0, 0, 2 * Time.frameCount, gear.transform);
		Engine.Run(0.2f);
		// The cube, which fell below 4, is back at (0,5,0) and nearly still by 1.1 seconds.
		Near(new Vector3(0, 5, 0), cube.transform.position, 0.1f);
		Assert.True(cube.rigidbody.velocity.magnitude < 2);
		Engine.Run(2);
		float v = body.velocity.y;
		Engine.Run(0.5f);
		// Neither gravity nor any further push acts on the rider, so its velocity holds over half
		// a second.
		Assert.Equal(v, body.velocity.y);
		Hit(pad, Body("Ground"));
		Engine.Step();
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SpinnersScrollersAndSceneryMoveEachFrame()
	{
		Props.Reset();
		var r = Add<rot>();
		var tire = Add<tireRevolve>(); tire._x = 5;
		var spin = Add<objectRotation>(); spin.Y_axsis = 4;
		var arrow = Add<ArrowPanelAnimation>(); arrow.front = arrow.backward = true; arrow.AnimationSpeed = 2;
		var side = Add<ArrowPanelAnimation>(); side.ToLeft = true;
		arrow.gameObject.AddComponent<MeshRenderer>(); side.gameObject.AddComponent<MeshRenderer>();
		Go("Camera", "MainCamera").AddComponent<Camera>();
		var scene = Add<ScenarioCamTrigger>();
		scene.scenario1 = Go("Scenario1"); scene.scenario2 = Go("Scenario2");
		scene.scenario1Trigger = Go("Trigger1"); scene.scenario2Trigger = Go("Trigger2");
		scene.scenario1Trigger.transform.position = new Vector3(10, 0, 0);
		Engine.Run(1);
		int n = Time.frameCount;
		// Per-frame turns: rot -3 degrees on z, tireRevolve 5 on x (its _x), objectRotation 4 on y
		// (its Y_axsis).
		Turned(0, 0, -3 * n, r.transform); Turned(5 * n, 0, 0, tire.transform); Turned(0, 4 * n, 0, spin.transform);
		// Texture offsets scroll with time: -2×time on y for the arrow with speed 2, and -time on
		// x for the ToLeft one.
		Assert.Equal(-2 * Time.time, arrow.renderer.material.mainTextureOffset.y, 1);
		Assert.Equal(-Time.time, side.renderer.material.mainTextureOffset.x, 1);
		Assert.Equal(91, scene.scenario2.transform.position.x);
		// Moving the camera to x 80 makes scenario1 jump to x 182.
		Camera.main.transform.position = new Vector3(80, 0, 0);
		Engine.Step();
		Assert.Equal(182, scene.scenario1.transform.position.x);
	}

	[Fact]
	public void FlashersBlinkersAndPulsesKeepTime()
	{
		Props.Reset();
		var flash = Add<flashobstacle>();
		flash.child = Under("Spike", flash);
		flash.child.AddComponent<Disableit>();
		var blink = Add<blinkit>(); blink.speedtoblink = 1;
		var tex = Add<tweenTexture>("Arrowtex");
		var ping = Add<Pingpong>();
		var pulse = Add<pingpong1>(); pulse.Min = 1; pulse.Max = 2;
		GameObject dot = Under("Dot", pulse);
		foreach (Component c in new Component[] { blink, tex, ping, dot.transform }) c.gameObject.AddComponent<GUITexture>();
		tex.guiTexture.color.a = 1;
		Engine.Step();
		// The pulse is started through the static Mee.
		pingpong1.Mee.Enableanim();
		Engine.Run(0.33f);
		// Arrowtex fades to 0 by 0.33 seconds and is back above 0.85 by 0.48.
		Assert.Equal(0, tex.guiTexture.color.a, 2);
		Engine.Run(0.15f);
		Assert.True(tex.guiTexture.color.a > 0.85f);
		Engine.Run(0.4f);
		Assert.True(flash.child.activeSelf);
		Assert.Equal(0.5f, blink.guiTexture.color.a, 2);
		Near(new Vector3(-0.08f, -0.04f, 1), ping.transform.localScale, 0.01f);
		Assert.Equal(1, ping.guiTexture.color.a, 2);
		Assert.Equal(2, dot.transform.localScale.x, 2);
		Assert.Equal(1, dot.guiTexture.color.a, 2);
		// At 1.48 seconds the spike is off and blink is at 0.35. At 2.48 blink is back at 1, and
		// the spike is then on at 3.48 and off at 4.48.
		Engine.Run(0.6f);
		Assert.False(flash.child.activeSelf);
		Assert.Equal(0.35f, blink.guiTexture.color.a, 2);
		Assert.Equal(0.06f, ping.transform.localScale.z, 2);
		Engine.Run(1);
		Assert.Equal(1, blink.guiTexture.color.a, 2);
		Engine.Run(1);
		Assert.True(flash.child.activeSelf);
		Engine.Run(1);
		Assert.False(flash.child.activeSelf);
		Engine.Run(1.1f);
		// By 5.58 seconds the dot is back at scale 1 with alpha 0.7.
		Assert.Equal(1, dot.transform.localScale.x, 2);
		Assert.Equal(0.7f, dot.guiTexture.color.a, 2);
	}

	static GUITexture Tex(string name, Component parent, float w, float h)
	{
		var t = Under(name, parent).AddComponent<GUITexture>();
		// Centres the inset on the origin with the given size.
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return t;
	}

	[Fact]
	public void FittersSizeTexturesByTheScreenWidth()
	{
		Props.Reset();
		Screen.width = 1920; Screen.height = 1080;
		var fit = Add<FixItFit>();
		fit.verticalslider = Go("Slider");
		GUITexture button = Tex("Pause", fit, 200, 100), bg = Tex("Bg", fit, 10, 10);
		bg.tag = "bg";
		var panel = Add<Texscale>();
		GUITexture wide = Tex("Wide", panel, 200, 100), square = Tex("Square", panel, 64, 64);
		GUITexture label = Tex("Label", Go("Board").transform, 128, 32), score = Tex("Score", Go("NewLevelComplete").transform, 128, 32);
		label.gameObject.AddComponent<fittext>(); score.gameObject.AddComponent<fittext>();
		Engine.Step();
		// At this width the fitter scales by 1.5 and keeps the inset centred. The "bg"-tagged
		// texture fills the whole 1920 by 1080 screen.
		Assert.Equal(new Rect(-150, -75, 300, 150), button.pixelInset);
		Assert.Equal(new Rect(-960, -540, 1920, 1080), bg.pixelInset);
		// Texscale scales by 1.5 too, but moves the inset's corner to the origin.
		Assert.Equal(new Rect(0, 0, 300, 150), wide.pixelInset);
		Assert.Equal(new Rect(0, 0, 96, 96), square.pixelInset);
		// A fittext label under Board is renamed with the "a_Board" suffix; one under
		// NewLevelComplete keeps its name.
		Assert.Equal("Labela_Board", label.name);
		Assert.Equal("Score", score.name);
		Assert.Equal(new Rect(0, 0, 192, 48), label.pixelInset);
		Assert.Equal(new Rect(0, 0, 192, 48), score.pixelInset);
	}

	[Fact]
	public void SoundmanagerAndEditorSoundPlayTheirClips()
	{
		Props.Reset();
		SmoothFollowCs.Isintro = true;
		var sound = Add<Soundmanager>();
		sound.gameObject.AddComponent<AudioSource>();
		sound.Clips = Clips(10, 3);
		// During the intro, clip 9 is loaded by 1.4 seconds and playing by 1.6.
		Engine.Run(1.4f);
		Assert.Same(sound, Soundmanager.Mee);
		Assert.Same(sound.Clips[9], sound.audio.clip);
		Assert.False(sound.audio.isPlaying);
		Engine.Run(0.2f);
		Assert.True(sound.audio.isPlaying);
		Soundmanager.Mee.Playclip(4);
		Assert.True(sound.audio.isPlaying && sound.audio.clip == sound.Clips[4]);
		var editor = Add<Leveleditorsound>();
		editor.gameObject.AddComponent<AudioSource>();
		editor.Sounds = Clips(3, 1);
		// The looped sound still plays after 4 seconds, past its 1-second length.
		editor.SendMessage("Checksoundloop", 1);
		Engine.Run(4);
		Assert.True(editor.audio.isPlaying);
		Assert.Same(editor.Sounds[1], editor.audio.clip);
	}

	[Fact]
	public void OneShotStopsAfterHalfASecondAndNoIntroSoundOutsideTheIntro()
	{
		Props.Reset();
		// Outside the intro, Soundmanager plays nothing.
		SmoothFollowCs.Isintro = false;
		var sound = Add<Soundmanager>();
		sound.gameObject.AddComponent<AudioSource>();
		sound.Clips = Clips(10, 3);
		var editor = Add<Leveleditorsound>();
		editor.gameObject.AddComponent<AudioSource>();
		editor.Sounds = Clips(3, 2);
		Engine.Run(2);
		Assert.False(sound.audio.isPlaying);
		editor.SendMessage("Checksound", 2);
		Engine.Run(0.45f);
		Assert.True(editor.audio.isPlaying && !editor.audio.loop);
		// The one-shot clip is 2 seconds long, but it stops between 0.45 and 0.55 seconds.
		Engine.Run(0.1f);
		Assert.False(editor.audio.isPlaying);
	}

	[Fact]
	public void OnlyTheTagsEachPropChecksSetItOff()
	{
		Props.Reset();
		var s = new Tweeners();
		var p = new Physicals();
		Collider rock = Body("Rock");
		Engine.Step();
		string before = Snapshot();
		// The untagged rock, the rear wheel for front-wheel props and the front wheel for the
		// bridge's exit must leave every object as before.
		foreach (Component c in new Component[] { s.move, s.turn, s.plat, s.anim, s.group, s.lifter, p.enabler, p.breaker }) Enter(c, rock);
		foreach (Component c in new Component[] { s.turn, s.plat, s.anim, p.breaker }) Enter(c, s.rear);
		foreach (Component c in new Component[] { s.faller, p.launcher, p.ballbridge, p.fallbridge }) Hit(c, rock);
		Hit(s.faller, s.rear); Hit(s.turn, s.front);
		Hit(p.bridge, p.front, "OnCollisionExit"); Hit(p.check, rock, "OnCollisionExit");
		Engine.Run(2);
		Assert.Equal(before, Snapshot());
	}

	[Fact]
	public void ResetsComeAfterTheirDelays()
	{
		Props.Reset();
		var s = new Tweeners();
		var p = new Physicals();
		Engine.Step();
		// plat is hit by a collision from Rock, not entered, and still moves and later resets.
		Hit(s.plat, Body("Rock")); Hit(p.bridge, p.rear, "OnCollisionExit"); Hit(p.launcher, p.bike); Hit(p.launcher, p.bike, "OnCollisionExit");
		Engine.Run(4.9f);
		// plat returns after about 5 seconds, the bridge by about 6.5, and the ball by about 20.
		Near(new Vector3(10, 0, 0), s.plat.transform.position);
		Engine.Run(0.2f);
		Near(Vector3.zero, s.plat.transform.position);
		Engine.Run(1.2f);
		Assert.False(p.bridge.rigidbody.isKinematic);
		Engine.Run(0.2f);
		Assert.True(p.bridge.rigidbody.isKinematic && !p.bridge.rigidbody.useGravity);
		Near(Vector3.zero, p.bridge.transform.position);
		Engine.Run(13.4f);
		Assert.False(p.launcher.Ball.rigidbody.isKinematic);
		Engine.Run(0.2f);
		Assert.True(p.launcher.Ball.rigidbody.isKinematic);
		Near(Vector3.zero, p.launcher.Ball.transform.position);
	}

	[Fact]
	public void GrouprotaterRunsEachStageOnce()
	{
		Props.Reset();
		var s = new Tweeners();
		Engine.Step();
		Enter(s.group, s.front);
		Engine.Run(1.1f);
		// A second wheel entry starts no new tween on the rotor.
		Enter(s.group, s.rear);
		Assert.Null(s.rotor.GetComponent<iTween>());
		// Flashend runs the last stage: Rotorbase is kinematic again, the group's collider is off,
		// circleround is detached and turned, and Group2 is hidden.
		Enter(s.group, Body("Flashend"));
		Engine.Run(1.1f);
		Assert.True(s.group.Rotaterparent.rigidbody.isKinematic);
		Assert.False(s.group.collider.enabled);
		Assert.Null(s.round.transform.parent);
		Turned(330, 0, 0, s.round.transform);
		Assert.False(s.group.Group2.activeSelf);
	}
}
