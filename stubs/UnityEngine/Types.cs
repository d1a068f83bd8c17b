// Stand-in for the Unity engine (UnityEngine): values, time, input, prefs, logging, audio, textures,
// colliders and the rest of what the game's scripts call. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-9f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")"; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01(t); return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t); }
		public override string ToString() { return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color operator /(Color c, float d) { return new Color(c.r / d, c.g / d, c.b / d, c.a / d); }
		/// <summary>
		/// Compares channels exactly, unlike Unity, whose Color equality allows a small tolerance.
		/// </summary>
		public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator !=(Color x, Color y) { return !(x == y); }
		public static Color Lerp(Color x, Color y, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		public override bool Equals(object o) { return o is Color && this == (Color)o; }
		public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
		public override string ToString() { return "RGBA(" + r.ToString("0.00") + ", " + g.ToString("0.00") + ", " + b.ToString("0.00") + ", " + a.ToString("0.00") + ")"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Clamp01(float v) { return v < 0f ? 0f : v > 1f ? 1f : v; }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : s_Random.Next(min, max); }
		/// <summary>Both bounds are included.</summary>
		public static float Range(float min, float max) { return min + (float)s_Random.NextDouble() * (max - min); }
	}

	public static class Time
	{
		static float s_Time;
		static float s_DeltaTime;
		public static float timeScale = 1f;
		public static float time { get { return s_Time; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		internal static void Advance(float dt) { s_DeltaTime = dt * timeScale; s_Time += s_DeltaTime; }
	}

	/// <summary>Kept in a file in the current directory, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		public const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, int> s_Ints;

		static Dictionary<string, int> Ints()
		{
			if (s_Ints != null) return s_Ints;
			s_Ints = new Dictionary<string, int>();
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName))
				{
					int eq = line.LastIndexOf('=');
					int v;
					if (eq > 0 && int.TryParse(line.Substring(eq + 1), out v)) s_Ints[line.Substring(0, eq)] = v;
				}
			return s_Ints;
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in Ints()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(FileName, lines);
		}

		public static int GetInt(string key, int defaultValue = 0) { int v; return Ints().TryGetValue(key, out v) ? v : defaultValue; }
		/// <summary>
		/// Each SetInt or DeleteAll rewrites the file at once, unlike Unity, which writes on quit
		/// or on Save; only int keys exist here.
		/// </summary>
		public static void SetInt(string key, int value) { Ints()[key] = value; Save(); }
		public static bool HasKey(string key) { return Ints().ContainsKey(key); }
		public static void DeleteAll() { Ints().Clear(); Save(); }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug
	{
		public static void Log(object message) { Write(message, LogType.Log); }
		public static void LogError(object message) { Write(message, LogType.Error); }
		public static void LogException(Exception e) { Write(e, LogType.Exception); }

		static void Write(object message, LogType type)
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Report(text, type);
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		/// <summary>The stand-in services are on this machine; a test may set it to NotReachable.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static string lastOpenedURL;

		/// <summary>
		/// Listeners always get an empty stack trace here, where Unity passes the real one.
		/// </summary>
		internal static void Report(string text, LogType type) { if (logMessageReceived != null) logMessageReceived(text, string.Empty, type); }

		/// <summary>
		/// Only records and prints the URL; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { lastOpenedURL = url; Console.WriteLine("[OpenURL] " + url); }
		public static void ExternalEval(string script) { Console.WriteLine("[ExternalEval] " + script); }
		public static void ExternalCall(string functionName, params object[] args) { Console.WriteLine("[ExternalCall] " + functionName + "(" + string.Join(", ", args) + ")"); }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes that tests may assign, where Unity's are read-only and follow the window.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool s_MouseUp;
		/// <summary>True for the frame of a pointer release.</summary>
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_MouseUp; }
		internal static void Release() { s_MouseUp = true; }
		internal static void EndFrame() { s_MouseUp = false; }
	}

	public class Camera : Behaviour
	{
		/// <summary>Screen pixels to the UI's world units, centred on the screen.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) { return new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, p.z); }
	}

	public class AudioClip : Object
	{
		/// <summary>
		/// Every clip lasts half a second, unlike Unity, which reports the clip's real length.
		/// </summary>
		public float length = 0.5f;
	}

	/// <summary>A clip "plays" for its length (or until stopped when it loops).</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		bool m_Playing;
		float m_StartTime;

		public void Play() { PlayDelayed(0f); }
		public void PlayDelayed(float delay) { m_Playing = clip != null; m_StartTime = Time.time + delay; }
		public void Stop() { m_Playing = false; }
		public bool isPlaying
		{
			get { return m_Playing && (loop || Time.time < m_StartTime + clip.length / Math.Max(0.01f, Math.Abs(pitch))); }
		}
	}

	public static class Resources
	{
		/// <summary>The game's art and sound are not here: a blank placeholder of the asked name.</summary>
		public static Object Load(string path) { return Load<AudioClip>(path); }

		public static T Load<T>(string path) where T : Object
		{
			// Never null, even for an asset Unity would not find; the untyped Load always yields
			// an AudioClip.
			Object o = typeof(T) == typeof(Texture2D) ? (Object)new Texture2D(8, 8) : new AudioClip();
			o.name = path.Substring(path.LastIndexOf('/') + 1);
			return o as T;
		}
	}

	/// <summary>RGB pixels; JPEG coding hands on to BitMiracle.LibJpeg.NET.</summary>
	public class Texture2D : Object
	{
		public int width { get; private set; }
		public int height { get; private set; }
		byte[] m_Pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			// Three bytes a pixel with no alpha, so SetPixel drops alpha and GetPixel returns 1,
			// unlike Unity's default RGBA32 texture.
			m_Pixels = new byte[width * height * 3];
			for (int i = 0; i < m_Pixels.Length; i++) m_Pixels[i] = 255;
		}

		public void SetPixel(int x, int y, Color c)
		{
			int i = (y * width + x) * 3;
			m_Pixels[i] = (byte)(Mathf.Clamp01(c.r) * 255); m_Pixels[i + 1] = (byte)(Mathf.Clamp01(c.g) * 255); m_Pixels[i + 2] = (byte)(Mathf.Clamp01(c.b) * 255);
		}

		public Color GetPixel(int x, int y)
		{
			int i = (y * width + x) * 3;
			return new Color(m_Pixels[i] / 255f, m_Pixels[i + 1] / 255f, m_Pixels[i + 2] / 255f, 1f);
		}

		public bool LoadImage(byte[] data)
		{
			// Only JPEG is decoded; Unity's LoadImage also reads PNG.
			try
			{
				BitMiracle.LibJpeg.JpegImage jpeg = new BitMiracle.LibJpeg.JpegImage(new MemoryStream(data));
				width = jpeg.Width;
				height = jpeg.Height;
				m_Pixels = new byte[width * height * 3];
				for (int y = 0; y < height; y++)
				{
					byte[] row = jpeg.GetRow(height - 1 - y).ToBytes();
					for (int x = 0; x < width; x++)
						for (int k = 0; k < 3; k++) m_Pixels[(y * width + x) * 3 + k] = row[jpeg.ComponentsPerSample == 1 ? x : x * 3 + k];
				}
				return true;
			}
			catch (Exception) { return false; }
		}

		public byte[] EncodeToJPG(int quality = 75)
		{
			BitMiracle.LibJpeg.SampleRow[] rows = new BitMiracle.LibJpeg.SampleRow[height];
			for (int y = 0; y < height; y++)
			{
				byte[] row = new byte[width * 3];
				Array.Copy(m_Pixels, (height - 1 - y) * width * 3, row, 0, row.Length);
				rows[y] = new BitMiracle.LibJpeg.SampleRow(row, width, 8, 3);
			}
			BitMiracle.LibJpeg.JpegImage jpeg = new BitMiracle.LibJpeg.JpegImage(rows, BitMiracle.LibJpeg.Colorspace.RGB);
			MemoryStream ms = new MemoryStream();
			jpeg.WriteJpeg(ms, new BitMiracle.LibJpeg.CompressionParameters { Quality = quality });
			return ms.ToArray();
		}
	}

	public class GUIStyleState { public Texture2D background; }
	public class GUIStyle { public GUIStyleState normal = new GUIStyleState(); }

	/// <summary>Immediate-mode GUI: nothing is drawn here.</summary>
	public static class GUI
	{
		public static Color color = Color.white;
		public static void Box(Rect position, string text, GUIStyle style) { }
	}

	public class BoxCollider : Behaviour
	{
		public Vector3 size = Vector3.one;
	}

	public class ParticleSystem : Component
	{
		public Color startColor = Color.white;
		public float duration = 1f;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
