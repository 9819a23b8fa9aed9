using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of the Mylevel scene: the HUD and panels near the origin, seen by the UI
/// camera that Uihitcontroller raycasts with (it rests far off between taps); the level at x 1000
/// with the bike's parts (the prefab SmoothFollowCs instantiates is blank), the ground, the finish,
/// the follow and intro cameras; the screen buttons Leveltarget and Introcam read by their rects.
/// </summary>
public static class LevelScene
{
	public static readonly Vector3 Origin = new Vector3(1000, 0, 0);
	public static GameObject Bike, Body, BodyTrigger, FrontWheel, RearWheel, Finish, Hud, Levelcomplete;
	public static Camera UiCam;
	static int slot;

	/// <summary>
	/// The statics as the menu leaves them for a level, then the scene (rebuilt when it loads
	/// again). Riding: as on a replay, the intro is skipped and the controls are laid out at once.
	/// </summary>
	public static void Fresh(bool riding = true, int target = 60)
	{
		Engine.Reset("Mylevel");
		SmoothFollowCs.Isintro = true;
		Leveltarget.isreset = true; Introcam.isskiped = false;
		triggercheck.savepos = Vector3.zero; wheelalignment.isair = false;
		Uihitcontroller.Showtargetcount = 1; SmoothFollowCs.Skiponceclicked = Leveltarget.skipIt = riding;
		Uihitcontroller.Finalscore = Uihitcontroller.Stuntscore = Uihitcontroller.Addedscore = 0;
		Leveltarget.Noofcrashes = Leveltarget.Stunttarget = 0;
		BodyTriggerCs.EditorlevelComplete = Menu.islevelcomplete = Menu.Ismute = false; Menu.Levelnumber = 5;
		tireCamSwitch.boosterEnable = tireCamSwitch.bombblasted = false;
		Engine.LevelLoaded = level => { if (level == "Mylevel") Build(target); };
		Build(target);
		Engine.Step(); Engine.Step();
	}

	public static void Build(int target)
	{
		slot = 0;
		var cam = Obj("Main Camera", null, Origin + new Vector3(0, 2, -10));
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>(); cam.AddComponent<GUILayer>();
		var follow = cam.AddComponent<SmoothFollowCs>();
		var cam2 = Obj("Cam2", null, Origin + new Vector3(0, 5, -10));
		cam2.tag = "Cam2";
		cam2.AddComponent<Camera>();
		var intro = cam2.AddComponent<Introcam>();
		intro.loop = true;
		intro.waypoints = new[] { Obj("Intropos1", null, cam2.transform.position).transform, Obj("Intropos2", null, cam2.transform.position + new Vector3(3, 0, 0)).transform };

		var sound = Obj("Soundmanager", null, Vector3.zero);
		sound.AddComponent<AudioSource>();
		var sm = sound.AddComponent<Soundmanager>();
		sm.Clips = new AudioClip[10];
		for (int i = 0; i < 10; i++) sm.Clips[i] = AudioClip.Create("clip" + i, 44100, 1, 44100, false);
		sm.Mutetex = new Sprite { name = "Mute" }; sm.Unmutetex = new Sprite { name = "Unmute" };

		var controls = Obj("Controls", null, Vector3.zero);
		foreach (string b in new[] { "Accel", "Brake", "Left", "Right" }) Gui(b, controls, 0.5f, 0.2f, 80);
		string[] top = { "LevelReplay", "LevelHome", "Pausehome", "Pausereplay", "Pausecontinue", "Pausebg", "Pausebox", "Pausemoregames", "Pausesound", "Skip" };
		for (int i = 0; i < top.Length; i++) Gui(top[i], null, 0.05f + 0.09f * i, 0.9f, 40);
		foreach (string n in new[] { "Accelhelp", "Brakehelp", "Lefthelp", "Righthelp", "Boosthelp", "Alpha" }) Obj(n, null, Vector3.zero);
		Obj("Level1help", null, Vector3.zero);
		Obj("Level2helpbutton", Obj("Level2help", null, Vector3.zero), null);

		var failSetup = Obj("Levelfailsetup", null, Vector3.zero);
		var fail = Obj("Levelfail", failSetup, Vector3.zero).AddComponent<Levelfail>();
		fail.enabled = false;
		fail.Titleobj = Obj("Failtitle", fail.gameObject, null); fail.Home = Obj("Home", fail.gameObject, null);
		fail.Replay = Obj("Levelreplay", fail.gameObject, null); fail.Moregames = Obj("Moregames", fail.gameObject, null);
		fail.Bg = Obj("Failbg", fail.gameObject, null);

		var level = Obj("Levelmanager", null, Vector3.zero);
		level.AddComponent<AudioSource>();
		var lt = level.AddComponent<Leveltarget>();
		lt.Targettime = target; lt.Score = 2002;
		lt.Audiosounds = new[] { sm.Clips[0], sm.Clips[1] };

		UiCam = Obj("UICamera", null, new Vector3(0, 0, -1000)).AddComponent<Camera>();
		Hud = Obj("Hud", null, Vector3.zero);
		var panel = Obj("Target", Hud, Vector3.zero);
		for (int i = 1; i <= 3; i++) Obj("Help" + i, panel, null);
		Obj("Targettext", Hud, Vector3.zero);
		var ui = Hud.AddComponent<Uihitcontroller>();
		ui.Cam = UiCam;
		var set = Obj("Animset1", Hud, Vector3.zero);
		for (int i = 1; i <= 3; i++) Obj("Stuntbutton" + i, set, null);
		ui.Animsets = new[] { set };
		ui.Finishtexts = Obj("Finishtexts", Hud, Vector3.zero);
		ui.Finsihtextsary = new[] { Obj("Awesome", ui.Finishtexts, Vector3.zero), Obj("Great", ui.Finishtexts, Vector3.zero) };
		ui.Stuntscoreobj = Obj("Stuntscore", Hud, Vector3.zero);
		ui.Stuntscoreobj.AddComponent<TextMesh>();
		ui.Pausesetup = Obj("Pausesetup", Hud, Vector3.zero);
		Obj("Sound", ui.Pausesetup, null).AddComponent<SpriteRenderer>();
		foreach (string n in new[] { "Continue", "Replay", "Home" }) Obj(n, ui.Pausesetup, null);
		ui.Pausebutton = Obj("Pausebutton", Hud, null);
		ui.Captureobj = Obj("Captureobj", Hud, Vector3.zero);
		ui.Stunticons = Obj("Stunticons", Hud, Vector3.zero);
		ui.Levelfailsetup = failSetup;

		Bike = Obj("Bike", null, Origin);
		Body = Obj("body", Bike, Origin + Vector3.up);
		Body.AddComponent<CapsuleCollider>();
		Body.AddComponent<triggercheck>();
		BodyTrigger = Obj("body trigger", Body, Body.transform.position);
		BodyTrigger.AddComponent<BoxCollider>();
		BodyTrigger.AddComponent<BodyTriggerCs>();
		FrontWheel = Obj("front wheel", Bike, Origin + new Vector3(0.8f, 0, 0));
		FrontWheel.AddComponent<ConfigurableJoint>().connectedBody = Body.AddComponent<Rigidbody>();
		FrontWheel.AddComponent<Frontwheelcheck>();
		RearWheel = Obj("rear wheel", Bike, Origin + new Vector3(-0.8f, 0, 0));
		RearWheel.AddComponent<ConfigurableJoint>().connectedBody = Body.rigidbody;
		var tire = RearWheel.AddComponent<tireCamSwitch>();
		tire.explosion1 = Obj("Explosion", null, Vector3.zero).AddComponent<ParticleSystem>();
		tire.firee = Obj("Fire", null, Vector3.zero).AddComponent<ParticleEmitter>();
		var wheel = RearWheel.AddComponent<WheelCollider>();
		Obj("rear tire", Bike, Vector3.zero).AddComponent<wheelalignment>().corresponding = wheel;
		Obj("front fork", Bike, Vector3.zero).AddComponent<ConfigurableJoint>().connectedBody = Body.rigidbody;
		Obj("rear fork", Bike, Vector3.zero).AddComponent<HingeJoint>().connectedBody = Body.rigidbody;
		Obj("rider", Bike, Vector3.zero).AddComponent<Animator>();
		foreach (GameObject part in new[] { Body, FrontWheel, RearWheel })
			(part.rigidbody ?? part.AddComponent<Rigidbody>()).useGravity = false;
		var bike = Bike.AddComponent<Motorcycle_Controller>();
		bike.body = Body; bike.frontWheel = FrontWheel; bike.rearWheel = RearWheel;
		bike.frontFork = GameObject.Find("front fork"); bike.rearFork = GameObject.Find("rear fork");
		follow.player = Body.transform;

		var ground = Obj("Ground", null, Origin + new Vector3(0, -1, 0));
		ground.AddComponent<BoxCollider>().size = new Vector3(400, 1, 10);
		ground.tag = "Ground";
		foreach (string n in new[] { "Playerpos", "Lightflare", "Campoint", "Lookobj" }) Obj(n, null, Origin);
		Obj("Checkcontrols", null, Origin).AddComponent<Checkcontrols>();
		Obj("capture", null, Vector3.zero).AddComponent<capture>();

		Levelcomplete = Obj("Levelcomplete", null, Vector3.zero);
		Levelcomplete.AddComponent<AudioSource>();
		var done = Levelcomplete.AddComponent<Levelcompletenew>();
		foreach (FieldInfo f in typeof(Levelcompletenew).GetFields())
		{
			string name = f.Name == "Screenback" ? "Screenshotback" : f.Name;
			if (f.FieldType == typeof(GameObject)) f.SetValue(done, Obj(name, Levelcomplete, null));
			if (f.FieldType == typeof(TextMesh)) f.SetValue(done, Obj(name, Levelcomplete, Vector3.zero).AddComponent<TextMesh>());
		}
		done.Snapbg.AddComponent<MeshRenderer>(); done.Snaps.AddComponent<SpriteRenderer>();
		Levelcomplete.SetActive(false);

		Finish = Obj("Finish", null, Origin + new Vector3(50, 0, 0));
		Finish.tag = "Finish";
		Finish.AddComponent<BoxCollider>();
		var blast = Finish.AddComponent<Finishblast>();
		blast.Blast = Obj("Fireworks", Finish, null).AddComponent<ParticleSystem>();
		blast.Levelcomplete = Levelcomplete;
	}

	/// <summary>An object; with no position given, a box collider at its own diagonal spot near the origin.</summary>
	public static GameObject Obj(string name, GameObject parent, Vector3? at)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		if (at == null) { slot++; o.AddComponent<BoxCollider>(); }
		o.transform.position = at ?? new Vector3(3 * slot, 3 * slot + 20, 0);
		return o;
	}

	/// <summary>A screen button of size px at (x, y) of the screen (GUITexture, zero scale).</summary>
	static void Gui(string name, GameObject parent, float x, float y, float px)
	{
		GameObject o = Obj(name, parent, new Vector3(x, y, 0));
		o.transform.localScale = new Vector3(0, 0, 1);
		o.AddComponent<GUITexture>().pixelInset = new Rect(-px / 2, -px / 2, px, px);
	}

	/// <summary>A tap on an object by a camera's ray: the camera is aimed at it, then put back.</summary>
	public static void Tap(Camera cam, string name)
	{
		Transform t = cam.transform;
		Vector3 p = t.position;
		Quaternion r = t.rotation;
		t.position = GameObject.Find(name).transform.position + new Vector3(0, 0, -5);
		t.rotation = Quaternion.identity;
		Engine.Click(640, 360);
		Engine.Step(); Engine.Step();
		t.position = p; t.rotation = r;
	}

	/// <summary>The centre of a screen button, as Leveltarget and Introcam read it.</summary>
	public static Vector2 At(string name)
	{
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>Holds the mouse on a screen button for a while.</summary>
	public static void Hold(string name, float seconds)
	{
		Vector2 p = At(name);
		Engine.MouseDown(p.x, p.y);
		Engine.Run(seconds);
		Engine.MouseUp(p.x, p.y);
		Engine.Step();
	}

	/// <summary>The contact of two colliders, sent to both as the engine does.</summary>
	public static void Touch(GameObject a, GameObject b, string message = "OnTriggerEnter")
	{
		bool hit = message.StartsWith("OnCollision");
		a.SendMessage(message, hit ? new Collision(b.collider) : b.collider);
		b.SendMessage(message, hit ? new Collision(a.collider) : a.collider);
	}

	/// <summary>Touches the finish with the body trigger and waits for the level-complete panel.</summary>
	public static void Finished()
	{
		Touch(BodyTrigger, Finish);
		Engine.Run(2.1f);
	}

	/// <summary>Lifts the bike 10 units off the ground, or sets it back on it, and runs a frame.</summary>
	public static void Air(bool up)
	{
		Bike.transform.position = Origin + Vector3.up * (up ? 10 : 0);
		Engine.Step();
	}

	/// <summary>A thing the bike meets: a box collider with a tag, a layer and a parent.</summary>
	public static GameObject Thing(string name, string tag = "Untagged", int layer = 0, string parent = "Props")
	{
		GameObject o = Obj(name, GameObject.Find(parent) ?? new GameObject(parent), Origin);
		o.AddComponent<BoxCollider>();
		o.tag = tag; o.layer = layer;
		return o;
	}
}
