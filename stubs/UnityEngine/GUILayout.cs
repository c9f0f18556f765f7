// Stand-in for UnityEngine.GUILayout (the immediate-mode GUI that OnGUI draws): a Button is drawn
// each frame it is called and returns true in the frame after the host clicked the button's text.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUILayoutOption { }

	public static class GUILayout
	{
		static readonly List<string> clicks = new List<string> ();
		static List<string> drawing = new List<string> ();
		static List<string> drawn = new List<string> ();

		static GUILayout ()
		{
			Engine.FrameEnd += () => {
				drawn = drawing;
				drawing = new List<string> ();
				clicks.Clear ();
			};
		}

		/// <summary>The texts of the buttons that OnGUI drew in the last frame.</summary>
		public static IReadOnlyList<string> Buttons { get { return drawn; } }

		/// <summary>Host: clicks the button with this text; the next frame's Button call for it returns true.</summary>
		public static void Click (string text) { clicks.Add (text); }

		public static bool Button (string text, params GUILayoutOption[] options)
		{
			drawing.Add (text);
			return clicks.Remove (text);
		}
	}
}
