/*
 * Engine stand-in: time, input, screen, application, saved preferences, resources, the console,
 * render settings and the engine's HTTP download (WWW).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>
	/// Static time, input, preference and asset state, which the driver advances each frame and
	/// resets between runs; WWW makes real HTTP requests on a background task.
	/// </summary>
	public static class Time
	{
		static float scaledDelta;
		internal static bool inFixed;
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static int frameCount { get; private set; }
		/// <summary>The frame's scaled time step; inside FixedUpdate, the fixed step.</summary>
		public static float deltaTime { get { return inFixed ? fixedDeltaTime : scaledDelta; } }

		internal static void Reset()
		{
			time = realtimeSinceStartup = scaledDelta = 0;
			frameCount = 0; timeScale = 1; fixedDeltaTime = 0.02f;
		}
		internal static void Advance(float seconds)
		{
			frameCount++;
			realtimeSinceStartup += seconds;
			scaledDelta = seconds * timeScale;
			time += scaledDelta;
		}
	}

	public enum KeyCode { None, Space, O, P, RightControl }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		static bool held, down, up, touching;
		static Touch touch;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		public static Vector3 mousePosition;
		public static bool multiTouchEnabled = true;

		internal static void Reset()
		{
			held = down = up = touching = false;
			keys.Clear(); keysDown.Clear(); buttons.Clear();
			mousePosition = Vector3.zero;
		}
		internal static void NextFrame() { down = up = false; keysDown.Clear(); }
		internal static void Press(Vector3 p) { mousePosition = p; down = held = true; }
		internal static void Release(Vector3 p) { mousePosition = p; up = true; held = false; }
		internal static void SetKey(KeyCode k, bool on)
		{
			if (on && keys.Add(k)) keysDown.Add(k);
			if (!on) keys.Remove(k);
		}
		internal static void SetTouch(Vector2 p, bool on) { touch.position = p; touching = on; }
		internal static void SetButton(string name, bool on) { if (on) buttons.Add(name); else buttons.Remove(name); }

		/// <summary>
		/// Only mouse button 0 is tracked, so every other button always reads false here, unlike
		/// Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButton(string name) { return buttons.Contains(name); }
		public static int touchCount { get { return touching ? 1 : 0; } }
		public static Touch GetTouch(int index)
		{
			if (index >= touchCount) throw new ArgumentException("Index out of bounds.");
			return touch;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Application
	{
		internal static readonly List<string> openedURLs = new List<string>();
		public static string loadedLevelName { get; internal set; }

		/// <summary>Unloads the scene at the end of the frame and loads the named one; statics stay.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static float GetStreamProgressForLevel(string levelName) { return 1; }
		/// <summary>
		/// The address is only recorded and logged here; Unity would open it in the system browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			openedURLs.Add(url);
			Debug.Log("OpenURL: " + url);
		}
		/// <summary>Addresses asked of OpenURL since the engine was reset (the host reads them).</summary>
		public static IList<string> OpenedURLs { get { return openedURLs.AsReadOnly(); } }
	}

	/// <summary>
	/// Values live only in memory for this process and are never written to disk, unlike Unity,
	/// which keeps them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return values.TryGetValue(key, out v) && v is string s ? s : defaultValue;
		}
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class RenderSettings
	{
		public static Color fogColor = new Color(0.5f, 0.5f, 0.5f, 1);
		public static float fogDensity = 0.01f;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		/// <summary>
		/// Draws nothing, unlike Unity, which shows the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	/// <summary>
	/// Loads the blank placeholder art from the one Resources folder beside the game: the path
	/// without its extension, in any case, names the asset; a missing one gives null.
	/// </summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset)) return asset;
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(root) ? Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => string.Equals(Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/'),
					path, StringComparison.OrdinalIgnoreCase)) : null;
			if (file == null) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".png": asset = new Texture2D(0, 0) { name = name }; break;
				case ".prefab": asset = new GameObject(name, true); break;
				case ".ttf": asset = new Font { name = name }; break;
				case ".wav": asset = new AudioClip { name = name }; break;
				default: return null;
			}
			loaded[path] = asset;
			return asset;
		}
	}

	/// <summary>
	/// A real HTTP GET. HttpClient takes the http_proxy setting from the environment when its
	/// first request goes out. A coroutine that yields it resumes when it is done.
	/// </summary>
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		volatile bool done;
		string body = "", failure;

		public WWW(string url)
		{
			this.url = url;
			Task.Run(async () =>
			{
				try
				{
					using (HttpResponseMessage response = await client.GetAsync(url))
					{
						body = await response.Content.ReadAsStringAsync();
						if (!response.IsSuccessStatusCode) failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e) { failure = e.Message; }
				finally { done = true; }
			});
		}

		public string url { get; private set; }
		public bool isDone { get { return done; } }
		public string text { get { return done ? body : ""; } }
		public string error { get { return done ? failure : null; } }
	}
}
