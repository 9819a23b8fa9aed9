/*
 * Builds the props of a level for PropTests. Props makes GameObjects, colliders, rigidbodies and
 * clips, registers each object made through Go in one static list for Snapshot, and sends trigger
 * and collision messages straight to a prop. Tweeners and Physicals build their scenes in field
 * initialisers, which run in written order before the constructor body wires up the fields.
 * Props.Reset has to run before either is built, so the list and the engine start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Scene pieces of the props, obstacles, fitting and sound, built as a level would hold them.</summary>
static class Props
{
	/// <summary>
	/// Snapshot reads only this list; Reset clears it.
	/// </summary>
	static readonly List<GameObject> all = new List<GameObject>();

	public static GameObject Go(string name, string tag = "Untagged", int layer = 0)
	{
		var g = new GameObject(name) { tag = tag, layer = layer };
		all.Add(g);
		return g;
	}
	/// <summary>
	/// With no name given, the object is named after the component type.
	/// </summary>
	public static T Add<T>(string name = null) where T : Component { return Go(name ?? typeof(T).Name).AddComponent<T>(); }
	public static Collider Body(string name, string tag = "Untagged", int layer = 0) { return Go(name, tag, layer).AddComponent<BoxCollider>(); }
	/// <summary>
	/// By default the body is kinematic and uses gravity.
	/// </summary>
	public static Rigidbody Rb(Component c, bool kinematic = true, bool gravity = true)
	{
		var r = c.gameObject.AddComponent<Rigidbody>();
		r.isKinematic = kinematic; r.useGravity = gravity;
		return r;
	}
	public static GameObject Under(string name, Component parent)
	{
		GameObject g = Go(name);
		g.transform.parent = parent.transform;
		return g;
	}
	public static AudioClip[] Clips(int n, float seconds)
	{
		// Mono clips at 44100 Hz with seconds×44100 samples, so a 3-second clip holds 132300
		// samples.
		return Enumerable.Range(0, n).Select(i => AudioClip.Create("clip" + i, (int)(seconds * 44100), 1, 44100, false)).ToArray();
	}

	/// <summary>
	/// Sends the message straight to the prop's object, so no physics contact or overlap is needed.
	/// </summary>
	public static void Enter(Component prop, Collider other) { prop.SendMessage("OnTriggerEnter", other); }
	public static void Hit(Component prop, Collider other, string message = "OnCollisionEnter") { prop.SendMessage(message, new Collision(other)); }

	public static void Near(Vector3 want, Vector3 got, float tolerance = 0.05f)
	{
		Assert.True((want - got).magnitude < tolerance, "expected " + want + ", got " + got);
	}
	/// <summary>The transform's rotation is the given Euler rotation (compared on a test vector).</summary>
	public static void Turned(float x, float y, float z, Transform t, float tolerance = 0.05f)
	{
		var v = new Vector3(1, 2, 3);
		// Rotating the test vector (1,2,3) compares the rotations themselves, so different Euler
		// triples for the same rotation still match.
		Near(Quaternion.Euler(x, y, z) * v, t.rotation * v, tolerance);
	}

	/// <summary>The least and the greatest of what is read each frame, over that long.</summary>
	public static Vector3[] Span(float seconds, Func<Vector3> read)
	{
		// Starting from ±MaxValue lets the first read replace both bounds.
		Vector3 lo = Vector3.one * float.MaxValue, hi = -lo;
		// The 1e-4 margin keeps float drift in t from adding a frame: 3 seconds gives 180 steps.
		for (float t = 0; t < seconds - 1e-4f; t += 1 / 60f)
		{
			Engine.Step();
			Vector3 v = read();
			for (int i = 0; i < 3; i++) { lo[i] = Math.Min(lo[i], v[i]); hi[i] = Math.Max(hi[i], v[i]); }
		}
		return new[] { lo, hi };
	}

	/// <summary>Where every object built here stands and what state its body and collider are in.</summary>
	public static string Snapshot()
	{
		// A destroyed object is false under Unity's bool conversion and shows as "gone". The
		// fields run together with no separators, since the text is only compared with another
		// snapshot.
		return string.Join("\n", all.Select(g => !g ? "gone" : g.name + g.transform.position + g.transform.eulerAngles + g.activeSelf
			+ (g.rigidbody ? " " + g.rigidbody.isKinematic + g.rigidbody.useGravity + g.rigidbody.constraints : " -")
			+ (g.collider ? g.collider.enabled.ToString() : "")));
	}

	public static void Reset()
	{
		Engine.Reset();
		all.Clear();
	}
}

/// <summary>The tween obstacles, each waiting for a wheel.</summary>
class Tweeners
{
	/// <summary>
	/// Each field goes through Props and so is part of Snapshot, except rope, which is made with
	/// new GameObject and stays out of it.
	/// </summary>
	public Collider front = Props.Body("Wheel", "Frontwheel"), rear = Props.Body("Backwheel", "Rearwheel");
	public GameObject block = Props.Go("Block"), gate = Props.Go("Gate"), pole = Props.Go("Pole"), gear = Props.Go("Gear");
	public GameObject curve = Props.Go("Curve"), rotor = Props.Go("Rotor"), round, rope = new GameObject("Rope");
	public Moveto move = Props.Add<Moveto>();
	public Rotateto turn = Props.Add<Rotateto>();
	public Attachtrigger plat = Props.Add<Attachtrigger>();
	public Falloncollision faller = Props.Add<Falloncollision>();
	public Animation anim = Props.Add<Animation>();
	public Grouprotater group = Props.Add<Grouprotater>();
	public enabellift lifter = Props.Add<enabellift>();
	public Loopmove lift = Props.Add<Loopmove>("Lift");

	public Tweeners()
	{
		// Made only so the test can check it is gone after the wheels pass.
		Props.Go("Rotatbase");
		move.Moveobj = block; move.Moveaxis = "y"; move.Movevalue = -5; move.Timetofinish = 1;
		turn.Objecttorotate = gate; turn.Rotateaxis = "z"; turn.Rotatevalue = 90;
		plat.nextobject = plat.gameObject; plat.axisname = "x"; plat.position = 10; plat.tweentime = 1;
		// The pole is to turn 60 degrees on x over one second. The test also expects the gear at
		// -90 on y.
		faller.Fallobj = pole; faller.Gear = gear; faller.Axis = "x"; faller.Value = 60; faller.timetofinish = 1;
		anim.rotatingcurve = curve;
		group.Rotateobject = rotor; group.Axis = "y"; group.Rotvalue = 120; group.Timetofinish = 1;
		// Rotorbase's kinematic body is what the group makes non-kinematic on its first stage, and
		// kinematic again after Flashend.
		group.Rotaterparent = Props.Rb(Props.Go("Rotorbase").transform).gameObject;
		group.Group1 = Props.Go("Group1"); group.Group2 = Props.Go("Group2");
		// circleround sits under Circle under Group1. The final stage detaches it and turns it to
		// 330 on x.
		round = Props.Under("circleround", Props.Under("Circle", group.Group1.transform).transform);
		group.Diablecollidergrp = Props.Body("Blockers").gameObject;
		group.gameObject.AddComponent<BoxCollider>();
		rope.AddComponent<RopeJarAnimScript>().axis = "z";
		lifter.Liftbase = lift.gameObject;
		lift.ismoveto = true; lift.moveaxis = "y"; lift.movefrom = 0; lift.moveto = 5; lift.movetime = 1;
		lift.transform.position = new Vector3(0, 2, 0);
	}
}

/// <summary>The obstacles that fall or break when the bike touches them.</summary>
class Physicals
{
	public Collider front = Props.Body("Frontwheel", "Frontwheel"), rear = Props.Body("Rearwheel", "Rearwheel");
	/// <summary>
	/// The bike is tagged Player on layer 8, and the plank is tagged Bridge, which is what
	/// Collisioncheck's exit is sent with.
	/// </summary>
	public Collider bike = Props.Body("Bike", "Player", 8), fallobj = Props.Body("Fallobj"), plank = Props.Body("Plank", "Bridge");
	public Activateball launcher = Props.Add<Activateball>(), orbLauncher = Props.Add<Activateball>("Orblauncher");
	public Ballbridge ballbridge = Props.Add<Ballbridge>();
	public Bridge bridge = Props.Add<Bridge>();
	public Collisioncheck check = Props.Add<Collisioncheck>();
	public Enablerigid enabler = Props.Add<Enablerigid>();
	public enablerigids breaker = Props.Add<enablerigids>();
	public Fallbridge fallbridge = Props.Add<Fallbridge>();
	public Loopmove orb = Props.Add<Loopmove>("Orb");
	public Transform wall = Props.Go("Wall").transform;

	public Physicals()
	{
		launcher.Ball = Props.Rb(Props.Go("Ball").transform).gameObject; launcher.speed = 500;
		orbLauncher.Ball = orb.gameObject; orbLauncher.isloopmove = true;
		// The orb's Loopmove starts disabled and is to move along x from 3 over 0.5 seconds once
		// the launcher turns it on.
		Props.Rb(orb); orb.enabled = false; orb.ismoveto = true; orb.moveaxis = "x"; orb.movefrom = 3; orb.movetime = 0.5f;
		Props.Rb(ballbridge);
		// Kinematic without gravity, so the bridge stays put until a contact sets it falling.
		Props.Rb(bridge, true, false);
		bridge.effect = Props.Go("Effect"); bridge.effect.transform.position = new Vector3(3, 1, 0);
		bridge.Blast = Props.Go("Blast");
		Props.Rb(plank, true, false);
		enabler.Objecttobeactivated = Props.Go("Crate");
		// Non-kinematic but frozen on every axis, so these bodies hold still until a prop frees
		// them.
		Props.Rb(enabler.Objecttobeactivated.transform, false).constraints = RigidbodyConstraints.FreezeAll;
		Props.Rb(fallbridge, false).constraints = RigidbodyConstraints.FreezeAll;
		fallbridge.Fallingobject = Props.Go("Span").transform;
		Props.Rb(fallbridge.Fallingobject, false).constraints = RigidbodyConstraints.FreezeAll;
		breaker.blastobj = wall; breaker.blasteffect = Props.Go("Debris").transform;
		// Two bricks with colliders off and no rigidbody. After breaking, the test expects each to
		// have mass 0.1, an enabled collider and upward velocity.
		for (int i = 0; i < 2; i++) Props.Under("Brick", wall).AddComponent<BoxCollider>().enabled = false;
	}
}
