// Stand-in for UnityEngine.Input and KeyCode: the mouse and keyboard as the host sets them. The host
// calls SetMouse and SetKey between frames; GetKeyDown/GetMouseButtonDown (and Up) hold for the one
// frame that follows the change, GetKey/GetMouseButton for as long as the key or button is held.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();
		static readonly HashSet<KeyCode> up = new HashSet<KeyCode> ();

		static Input () { Engine.FrameEnd += () => { down.Clear (); up.Clear (); }; }

		public static Vector3 mousePosition { get; private set; }

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }
		public static bool GetMouseButton (int button) { return GetKey (KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonDown (int button) { return GetKeyDown (KeyCode.Mouse0 + button); }

		/// <summary>Host: moves the mouse to a screen point (pixels, origin bottom left).</summary>
		public static void SetMouse (Vector2 position) { mousePosition = new Vector3 (position.x, position.y, 0f); }
		/// <summary>Host: moves the mouse and presses or releases a button (0 left, 1 right, 2 middle).</summary>
		public static void SetMouse (Vector2 position, int button, bool pressed)
		{
			SetMouse (position);
			SetKey (KeyCode.Mouse0 + button, pressed);
		}
		/// <summary>Host: presses or releases a key; a change shows as Down or Up during the next frame.</summary>
		public static void SetKey (KeyCode key, bool pressed)
		{
			if (pressed && held.Add (key)) down.Add (key);
			else if (!pressed && held.Remove (key)) up.Add (key);
		}
		/// <summary>Host: releases everything (a fresh player).</summary>
		public static void Clear () { held.Clear (); down.Clear (); up.Clear (); mousePosition = Vector3.zero; }
	}
}
