/*
 * Engine stand-in: cameras, screen GUI elements, renderers and their materials and textures,
 * sound, animation and particles. Nothing is drawn or heard: each keeps the state the scripts set
 * and read.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;

		/// <summary>The enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				return Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.camera).FirstOrDefault(c => c && c.enabled);
			}
		}

		/// <summary>A perspective ray from the near plane through a screen point (pixels, y up).</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float aspect = Screen.width / (float)Screen.height;
			var local = new Vector3((p.x / Screen.width * 2 - 1) * tan * aspect, (p.y / Screen.height * 2 - 1) * tan, 1);
			Vector3 dir = transform.rotation * local;
			return new Ray(transform.position + dir * nearClipPlane, dir);
		}
	}

	public class GUILayer : Behaviour { }

	public class GUIElement : Behaviour
	{
		/// <summary>
		/// The element's screen rectangle in pixels, y up: centred at its position (0..1 of the
		/// screen), sized by its scale times the screen plus the inset, offset by the inset's x and y.
		/// </summary>
		public virtual Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			return new Rect(p.x * Screen.width - s.x * Screen.width / 2, p.y * Screen.height - s.y * Screen.height / 2,
				s.x * Screen.width, s.y * Screen.height);
		}
		public bool HitTest(Vector3 screenPosition) { return enabled && GetScreenRect().Contains(screenPosition); }
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		public override Rect GetScreenRect()
		{
			Rect r = base.GetScreenRect();
			return new Rect(r.x + pixelInset.x, r.y + pixelInset.y, r.width + pixelInset.width, r.height + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Font font;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		/// <summary>
		/// The format, mipmap and linear arguments are ignored here; Unity uses them for the
		/// texture's storage.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { }

		/// <summary>Nothing is rendered, so the pixels read stay black.</summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		/// <summary>
		/// Does nothing here; Unity uploads the changed pixels to the GPU.
		/// </summary>
		public void Apply() { }

		/// <summary>A PNG of the texture's size (RGB, black pixels).</summary>
		public byte[] EncodeToPNG()
		{
			var png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			var header = new MemoryStream();
			WriteInt(header, width); WriteInt(header, height);
			header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
			Chunk(png, "IHDR", header.ToArray());
			var pixels = new MemoryStream();
			using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
			{
				var row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
			}
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>Reads back the size of a PNG; false for other bytes.</summary>
		public bool LoadImage(byte[] data)
		{
			// Only a PNG header is checked, and only the size is kept. Unity's LoadImage also
			// takes JPG data and loads the pixels themselves.
			if (data == null || data.Length < 24 || data[0] != 137 || Encoding.ASCII.GetString(data, 12, 4) != "IHDR") return false;
			width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
			height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			return true;
		}

		static void WriteInt(Stream s, int v) { s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }, 0, 4); }
		static void Chunk(Stream s, string type, byte[] data)
		{
			WriteInt(s, data.Length);
			byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
			s.Write(body, 0, body.Length);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			WriteInt(s, (int)~crc);
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			// The rect and pivot are ignored here; Unity keeps them as the sprite's area and
			// pivot.
			return new Sprite { texture = texture };
		}
	}

	public class Font : Object { }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>True when this frame's press lies in the rectangle (GUI y from the top).</summary>
		public static bool Button(Rect position, Texture image) { return Pressed(position); }
		public static bool Button(Rect position, string text) { return Pressed(position); }
		/// <summary>
		/// Draws and lays out nothing here, unlike Unity's GUI.Label.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { }
		/// <summary>
		/// Reports the frame of the press. Unity's GUI.Button returns true when the mouse is
		/// released over the button.
		/// </summary>
		static bool Pressed(Rect r)
		{
			return Input.GetMouseButtonDown(0) && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
		public Material() { name = "Default-Material"; }
		public Material(Material source)
		{
			name = source.name; color = source.color;
			mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset;
		}
	}

	public class Renderer : Component
	{
		Material[] instances;
		public bool enabled = true;
		public int sortingOrder;
		public Material[] sharedMaterials = { new Material() };
		public Material sharedMaterial { get { return sharedMaterials[0]; } set { sharedMaterials = new[] { value }; instances = null; } }

		/// <summary>This renderer's own copies of its materials, named "name (Instance)".</summary>
		public Material[] materials
		{
			get
			{
				if (instances == null)
					instances = sharedMaterials.Select(m => new Material(m) { name = m.name + " (Instance)" }).ToArray();
				return instances;
			}
		}
		public Material material { get { return materials[0]; } }

		internal override Component Copy()
		{
			var r = (Renderer)base.Copy();
			r.instances = null;
			return r;
		}
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
		public float length { get; private set; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = lengthSamples / (float)frequency };
		}
	}

	/// <summary>Plays nothing aloud: it is "playing" for the clip's length, or while it loops.</summary>
	public class AudioSource : Behaviour
	{
		float startsAt = float.MinValue, endsAt = float.MinValue;
		public AudioClip clip;
		public bool loop;
		/// <summary>
		/// Setting this starts no playback here. Unity starts the clip when a source with this flag
		/// becomes active.
		/// </summary>
		public bool playOnAwake = true;
		public float volume = 1;

		public bool isPlaying
		{
			get
			{
				float now = Time.realtimeSinceStartup;
				return startsAt != float.MinValue && now >= startsAt && (loop || now < endsAt);
			}
		}
		public void Play() { PlayDelayed(0); }
		public void PlayDelayed(float delay)
		{
			startsAt = Time.realtimeSinceStartup + delay;
			endsAt = startsAt + (clip ? clip.length : 0);
		}
		public void PlayOneShot(AudioClip shot)
		{
			if (!isPlaying) startsAt = endsAt = Time.realtimeSinceStartup;
			endsAt = Math.Max(endsAt, Time.realtimeSinceStartup + (shot ? shot.length : 0));
		}
		public void Stop() { startsAt = endsAt = float.MinValue; }
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, int> ints = new System.Collections.Generic.Dictionary<string, int>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { int v; return ints.TryGetValue(name, out v) ? v : 0; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}

	public class ParticleEmitter : Component
	{
		/// <summary>
		/// Emits no particles here, unlike Unity's ParticleEmitter.Emit.
		/// </summary>
		public void Emit() { }
	}
}
