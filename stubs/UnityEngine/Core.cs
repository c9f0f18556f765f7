// Stand-in for UnityEngine's small services: Mathf, Color, Random, Time, Debug, Application, Resources,
// TextAsset, ScriptableObject and the inspector attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = MathF.PI, Deg2Rad = MathF.PI / 180f, Rad2Deg = 180f / MathF.PI, Epsilon = float.Epsilon;
		public const float Infinity = float.PositiveInfinity, NegativeInfinity = float.NegativeInfinity;
		public static float Sin (float f) { return MathF.Sin (f); }
		public static float Cos (float f) { return MathF.Cos (f); }
		public static float Tan (float f) { return MathF.Tan (f); }
		public static float Asin (float f) { return MathF.Asin (f); }
		public static float Acos (float f) { return MathF.Acos (f); }
		public static float Atan (float f) { return MathF.Atan (f); }
		public static float Atan2 (float y, float x) { return MathF.Atan2 (y, x); }
		public static float Sqrt (float f) { return MathF.Sqrt (f); }
		public static float Abs (float f) { return MathF.Abs (f); }
		public static int Abs (int i) { return Math.Abs (i); }
		public static float Min (float a, float b) { return a < b ? a : b; }
		/// <summary>
		/// An empty argument list throws from LINQ here, unlike Unity, which returns 0; the same
		/// holds for Max below.
		/// </summary>
		public static float Min (params float[] v) { return v.Min (); }
		public static int Min (int a, int b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
		public static float Max (params float[] v) { return v.Max (); }
		public static int Max (int a, int b) { return a > b ? a : b; }
		public static float Pow (float f, float p) { return MathF.Pow (f, p); }
		public static float Exp (float p) { return MathF.Exp (p); }
		public static float Log (float f) { return MathF.Log (f); }
		public static float Log (float f, float p) { return MathF.Log (f, p); }
		public static float Log10 (float f) { return MathF.Log10 (f); }
		public static float Floor (float f) { return MathF.Floor (f); }
		public static float Round (float f) { return MathF.Round (f, MidpointRounding.ToEven); }
		public static int CeilToInt (float f) { return (int)MathF.Ceiling (f); }
		public static int RoundToInt (float f) { return (int)MathF.Round (f, MidpointRounding.ToEven); }
		public static float Sign (float f) { return f >= 0f ? 1f : -1f; }
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static int Clamp (int v, int min, int max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01 (float v) { return Clamp (v, 0f, 1f); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
		public static float MoveTowards (float c, float target, float maxDelta) { return Abs (target - c) <= maxDelta ? target : c + Sign (target - c) * maxDelta; }
		public static float Repeat (float t, float length) { return t - Floor (t / length) * length; }
		public static float DeltaAngle (float a, float b) { float d = Repeat (b - a, 360f); return d > 180f ? d - 360f : d; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this (r, g, b, 1f) { }
		public static Color black { get { return new Color (0, 0, 0, 1); } }
		public static Color white { get { return new Color (1, 1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0, 1); } }
		public static Color green { get { return new Color (0, 1, 0, 1); } }
		public static Color blue { get { return new Color (0, 0, 1, 1); } }
		public static Color yellow { get { return new Color (1, 0.92156863f, 0.015686275f, 1); } }
		public static Color cyan { get { return new Color (0, 1, 1, 1); } }
		public static Color magenta { get { return new Color (1, 0, 1, 1); } }
		public static Color gray { get { return new Color (0.5f, 0.5f, 0.5f, 1); } }
		public static Color grey { get { return gray; } }
		public static Color clear { get { return new Color (0, 0, 0, 0); } }
		public static Color Lerp (Color x, Color y, float t)
		{
			t = Mathf.Clamp01 (t);
			return new Color (x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
		}
		public static Color operator * (Color x, Color y) { return new Color (x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a); }
		public static Color operator * (Color x, float f) { return new Color (x.r * f, x.g * f, x.b * f, x.a * f); }
		public static Color operator + (Color x, Color y) { return new Color (x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
		public static bool operator == (Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
		public static bool operator != (Color x, Color y) { return !(x == y); }
		public static implicit operator Vector4 (Color c) { return new Vector4 (c.r, c.g, c.b, c.a); }
		public override bool Equals (object o) { return o is Color c && this == c; }
		public override int GetHashCode () { return HashCode.Combine (r, g, b, a); }
		public override string ToString () { return string.Format ("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();
		public static float Range (float min, float max) { return min + (float)generator.NextDouble () * (max - min); }
		public static int Range (int min, int max) { return max <= min ? min : generator.Next (min, max); }
		public static float value { get { return (float)generator.NextDouble (); } }
		public static Vector3 insideUnitSphere {
			get { Vector3 v; do v = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f)); while (v.sqrMagnitude > 1f); return v; }
		}
		public static Quaternion rotation { get { return Quaternion.Euler (Range (0f, 360f), Range (0f, 360f), Range (0f, 360f)); } }
	}

	public static class Time
	{
		static float scaledTime, realTime;
		public static float time { get { return scaledTime; } }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		internal static float levelLoadTime;
		internal static void Advance (float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			scaledTime += deltaTime;
			realTime += dt;
			frameCount++;
		}
		internal static void Reset () { scaledTime = realTime = deltaTime = levelLoadTime = 0f; frameCount = 0; timeScale = 1f; }
	}

	public static class Debug
	{
		static void Write (string prefix, object message)
		{
			string line = prefix + (message == null ? "Null" : message.ToString ());
			lock (Engine.Log) Engine.Log.Add (line);
			Console.WriteLine (line);
		}
		public static void Log (object message) { Write ("", message); }
		/// <summary>
		/// The context object is ignored; Unity uses it to highlight that object in the editor when
		/// the message is selected.
		/// </summary>
		public static void Log (object message, Object context) { Write ("", message); }
		public static void LogWarning (object message) { Write ("Warning: ", message); }
		public static void LogWarning (object message, Object context) { Write ("Warning: ", message); }
		public static void LogError (object message) { Write ("Error: ", message); }
		public static void LogError (object message, Object context) { Write ("Error: ", message); }
		/// <summary>The exception's type, message and the frame that threw it, as the player's log shows it.</summary>
		public static void LogException (Exception e)
		{
			string at = (e.StackTrace ?? "").Split ('\n') [0].Trim ();
			Write ("", e.GetType ().Name + ": " + e.Message + (at.Length > 0 ? "\n  " + at : ""));
		}
		public static void Break () { }
		/// <summary>
		/// Draws nothing, as does DrawRay, while Unity draws the line in the Scene view; Break
		/// likewise does nothing here, where Unity pauses the editor.
		/// </summary>
		public static void DrawLine (Vector3 start, Vector3 end, Color color = default (Color), float duration = 0f, bool depthTest = true) { }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color = default (Color), float duration = 0f, bool depthTest = true) { }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, OSXDashboardPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, FlashPlayer, NaCl }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Always LinuxPlayer, unlike Unity, which reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		/// <summary>Loads the named scene at the end of this frame, through the host's scene builder.</summary>
		public static void LoadLevel (string name) { Engine.RequestLoad (name); }
		/// <summary>
		/// Only sets a flag the host can read through Engine.QuitRequested, where a Unity player
		/// closes the application.
		/// </summary>
		public static void Quit () { Engine.QuitRequested = true; }
	}

	/// <summary>Loads what lies under src/Resources (copied beside the program): text files as TextAssets;
	/// the host registers the prefabs (GameObjects) that code loads by path.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> registered = new Dictionary<string, Object> ();
		public static void Register (string path, Object asset) { registered [path] = asset; }
		public static Object Load (string path)
		{
			if (registered.TryGetValue (path, out Object o)) return o;
			string dir = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path) ?? "");
			string file = Path.GetFileName (path);
			if (!Directory.Exists (dir)) return null;
			string found = Directory.GetFiles (dir).FirstOrDefault (f => Path.GetFileNameWithoutExtension (f) == file);
			if (found == null) return null;
			return new TextAsset (File.ReadAllText (found)) { name = file };
		}
		public static Object Load (string path, Type type) { Object o = Load (path); return type.IsInstanceOfType (o) ? o : null; }
		public static T Load<T> (string path) where T : Object { return Load (path) as T; }
	}

	public class TextAsset : Object
	{
		readonly string content;
		public TextAsset () : this ("") { }
		public TextAsset (string text) { content = text; }
		public string text { get { return content; } }
		/// <summary>
		/// The text is re-encoded as UTF-8, so binary files do not come back byte for byte, unlike
		/// Unity, which returns the file's raw bytes.
		/// </summary>
		public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes (content); } }
	}

	public class ScriptableObject : Object
	{
		/// <summary>
		/// Only the constructor runs, public or private; Unity's CreateInstance also calls Awake
		/// and OnEnable on the new object.
		/// </summary>
		public static T CreateInstance<T> () where T : ScriptableObject { return (T)Activator.CreateInstance (typeof (T), true); }
	}

	[AttributeUsage (AttributeTargets.All)] public sealed class SerializeField : Attribute { }
	[AttributeUsage (AttributeTargets.All)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent (Type t) { m_Type0 = t; }
		public RequireComponent (Type t, Type t2) { m_Type0 = t; m_Type1 = t2; }
		public RequireComponent (Type t, Type t2, Type t3) { m_Type0 = t; m_Type1 = t2; m_Type2 = t3; }
	}
}
