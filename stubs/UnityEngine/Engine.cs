/*
 * Engine stand-in: the host loop. Not an engine API: the example, the tests and a player drive
 * the game with it. Reset empties the scene, Step runs one frame in the engine's order, Run runs
 * frames for a while, and the input calls set what the next frames read. Scenes are not written:
 * the driver builds a scene's objects itself, and LevelLoaded tells it which scene to build after
 * Application.LoadLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal object waitFor;
		internal float resumeAt;
		internal int frame;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public static class Engine
	{
		internal sealed class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due, repeat;
			internal Invocation(MonoBehaviour owner, string method, float due, float repeat)
			{
				this.owner = owner; this.method = method; this.due = due; this.repeat = repeat;
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
		internal static string pendingLevel;
		internal static bool inFrame;
		static float fixedTime;
		static readonly List<List<Action>> inputFrames = new List<List<Action>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Called with the scene's name after Application.LoadLevel, so the driver can build it.</summary>
		public static Action<string> LevelLoaded;
		/// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Empty scene, time 0, timeScale 1, empty PlayerPrefs, a 1280x720 screen.</summary>
		public static void Reset(string levelName = "")
		{
			foreach (GameObject o in objects.ToList()) DestroyNow(o, false);
			objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); destroyQueue.Clear();
			inputFrames.Clear(); Errors.Clear();
			pendingLevel = null; inFrame = false; fixedTime = 0; LevelLoaded = null;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Screen.width = 1280; Screen.height = 720;
			Application.loadedLevelName = levelName;
			AudioListener.volume = 1;
			Application.openedURLs.Clear();
		}

		/// <summary>Runs frames until that much unscaled time has passed.</summary>
		public static void Run(float seconds, float frame = 1 / 60f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Step(frame);
		}

		public static void Step(float seconds = 1 / 60f)
		{
			Time.Advance(seconds);
			Input.NextFrame();
			if (inputFrames.Count > 0) { foreach (Action a in inputFrames[0]) a(); inputFrames.RemoveAt(0); }
			inFrame = true;
			try { Frame(); }
			finally { inFrame = false; }
			EndOfFrame();
		}

		static void Frame()
		{
			foreach (MonoBehaviour b in behaviours.ToList())
				if (!b.awoken && b && b.gameObject.activeInHierarchy) Wake(b);
			StartPhase();
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.inFixed = true;
				try { Broadcast("FixedUpdate"); Physics.Step(Time.fixedDeltaTime); }
				finally { Time.inFixed = false; }
			}
			if (Input.GetMouseButtonDown(0) && Camera.main)
			{
				RaycastHit hit;
				if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
					hit.collider.gameObject.SendMessage("OnMouseDown");
			}
			Broadcast("Update");
			RunInvokes();
			ResumeCoroutines(false);
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
		}

		static void StartPhase()
		{
			bool any = true;
			while (any)
			{
				any = false;
				foreach (MonoBehaviour b in behaviours.ToList())
				{
					if (b.started || !b.awoken || !b || !b.enabled || !b.gameObject.activeInHierarchy) continue;
					b.started = any = true;
					object result = null;
					try { result = Invoke(b, "Start", null, false); }
					catch (Exception e) { Report(e); }
					if (result is IEnumerator routine) StartCoroutine(b, routine);
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.started && b && b.enabled && b.gameObject.activeInHierarchy) Call(b, message, null, false);
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time + 1e-5f).OrderBy(i => i.due).ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.repeat >= 0) i.due += Math.Max(i.repeat, 1e-3f);
				else invokes.Remove(i);
				if (i.owner) Call(i.owner, i.method, null, false);
				else invokes.Remove(i);
			}
		}

		static void EndOfFrame()
		{
			inFrame = true;
			try { ResumeCoroutines(true); }
			finally { inFrame = false; }
			foreach (var d in destroyQueue.Where(d => d.Key <= Time.time + 1e-5f).ToList())
			{
				destroyQueue.Remove(d);
				if (d.Value is GameObject go) DestroyNow(go, true);
				else if (d.Value is Component c && c) DestroyComponent(c);
			}
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				foreach (GameObject o in objects.Where(o => o.transform.parent == null).ToList()) DestroyNow(o, true);
				invokes.Clear(); coroutines.Clear(); destroyQueue.Clear();
				Application.loadedLevelName = level;
				if (LevelLoaded != null) LevelLoaded(level);
			}
		}

		internal static void Added(MonoBehaviour b)
		{
			behaviours.Add(b);
			if (b.gameObject.activeInHierarchy && !b.gameObject.isAsset) Wake(b);
		}

		/// <summary>Awake (during a frame) and OnEnable for a behaviour whose object has become active.</summary>
		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				// Outside a frame, Awake waits for the next Step, which wakes the behaviour at the
				// start of that frame before Start. Unity runs Awake at once when a behaviour is
				// added to, or instantiated on, an active object.
				if (!inFrame) return;
				b.awoken = true;
				Call(b, "Awake", null, false);
			}
			if (b.enabled && b && b.gameObject.activeInHierarchy) Call(b, "OnEnable", null, false);
		}

		internal static void Disappear(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.Behaviours(true).ToList())
			{
				coroutines.RemoveAll(c => c.owner == b);
				if (b.awoken && b.enabled) Call(b, "OnDisable", null, false);
			}
		}

		static void DestroyNow(GameObject go, bool notify)
		{
			if (go.destroyed) return;
			if (notify) Disappear(go);
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject, notify);
			foreach (Component c in go.components.ToList()) Forget(c);
			go.destroyed = true;
			objects.Remove(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable", null, false);
			c.gameObject.components.Remove(c);
			Forget(c);
		}

		static void Forget(Component c)
		{
			// Neither DestroyNow nor DestroyComponent sends OnDestroy on the way here. Unity sends
			// OnDestroy to each awoken behaviour it destroys, whether alone or with its object.
			c.destroyed = true;
			if (c is MonoBehaviour b)
			{
				behaviours.Remove(b);
				invokes.RemoveAll(i => i.owner == b);
				coroutines.RemoveAll(r => r.owner == b);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { c.done = true; coroutines.Remove(c); return; }
			c.waitFor = c.routine.Current;
			c.frame = Time.frameCount;
			if (c.waitFor is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
		}

		static void ResumeCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!coroutines.Contains(c) || !c.owner || (!endOfFrame && c.frame == Time.frameCount)) continue;
				object w = c.waitFor;
				bool ready = endOfFrame ? w is WaitForEndOfFrame
					: w is WaitForSeconds ? Time.time >= c.resumeAt - 1e-5f
					: w is WWW www ? www.isDone
					: w is Coroutine inner ? inner.done
					: !(w is WaitForEndOfFrame);
				if (ready) Advance(c);
			}
		}

		/// <summary>Calls a message on one behaviour, by name and of any visibility, logging what it throws.</summary>
		internal static void Call(MonoBehaviour target, string name, object arg, bool hasArg)
		{
			try { Invoke(target, name, arg, hasArg); }
			catch (Exception e) { Report(e); }
		}

		internal static object Invoke(MonoBehaviour target, string name, object arg, bool hasArg)
		{
			MethodInfo m = Method(target.GetType(), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { hasArg ? Convert(arg, ps[0].ParameterType) : null };
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { throw e.InnerException; }
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (type == typeof(int) && value is IConvertible) return (int)Math.Round(System.Convert.ToDouble(value));
			return System.Convert.ChangeType(value, type);
		}

		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			methods[key] = found;
			return found;
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static void NextFrames(params Action[] frames)
		{
			for (int i = 0; i < frames.Length; i++)
			{
				if (inputFrames.Count <= i) inputFrames.Add(new List<Action>());
				inputFrames[i].Add(frames[i]);
			}
		}

		/// <summary>The mouse button goes down at (x, y), pixels from the bottom left, on the next frame.</summary>
		public static void MouseDown(float x, float y) { NextFrames(() => Input.Press(new Vector3(x, y, 0))); }
		public static void MouseUp(float x, float y) { NextFrames(() => Input.Release(new Vector3(x, y, 0))); }
		/// <summary>Down on the next frame, up on the one after.</summary>
		public static void Click(float x, float y)
		{
			var p = new Vector3(x, y, 0);
			NextFrames(() => Input.Press(p), () => Input.Release(p));
		}
		public static void MouseMove(float x, float y) { NextFrames(() => Input.mousePosition = new Vector3(x, y, 0)); }
		public static void Key(KeyCode key, bool held) { NextFrames(() => Input.SetKey(key, held)); }
		/// <summary>Holds one touch at (x, y), or lifts it when held is false.</summary>
		public static void Touch(float x, float y, bool held) { NextFrames(() => Input.SetTouch(new Vector2(x, y), held)); }
		public static void Button(string name, bool held) { NextFrames(() => Input.SetButton(name, held)); }
	}
}
