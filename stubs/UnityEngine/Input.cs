// Stand-in for the Unity engine's Input: mouse, touches and keys, set by the host for a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27, Space = 32, Return = 13, Mouse0 = 323 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static List<Touch> s_touches = new List<Touch>();
		static HashSet<KeyCode> s_keys_down = new HashSet<KeyCode>();
		static HashSet<KeyCode> s_keys_up = new HashSet<KeyCode>();
		static bool[] s_mouse_down = new bool[3];
		static bool[] s_mouse_up = new bool[3];
		static bool[] s_mouse_held = new bool[3];
		public static bool multiTouchEnabled = true;

		internal static void reset()
		{
			clear_frame();
			s_mouse_held = new bool[3];
			mousePosition = Vector3.zero;
		}

		// Called by the host after each frame: what happened in a frame lasts that frame only.
		public static void clear_frame()
		{
			s_touches.Clear();
			s_keys_down.Clear();
			s_keys_up.Clear();
			s_mouse_down = new bool[3];
			s_mouse_up = new bool[3];
		}

		public static void press_key(KeyCode p_key) { s_keys_down.Add(p_key); }
		public static void release_key(KeyCode p_key) { s_keys_up.Add(p_key); }

		public static void mouse(int p_button, bool p_down, Vector3 p_pos)
		{
			mousePosition = p_pos;
			if (p_down) s_mouse_down[p_button] = true; else s_mouse_up[p_button] = true;
			s_mouse_held[p_button] = p_down;
		}

		public static int touchCount { get { return s_touches.Count; } }
		public static Touch GetTouch(int p_index) { return s_touches[p_index]; }
		public static bool GetKeyDown(KeyCode p_key) { return s_keys_down.Contains(p_key); }
		public static bool GetKeyUp(KeyCode p_key) { return s_keys_up.Contains(p_key); }
		/// <summary>
		/// True only in the frame a key was pressed, as with GetKeyDown; Unity's GetKey stays true
		/// for as long as the key is held.
		/// </summary>
		public static bool GetKey(KeyCode p_key) { return s_keys_down.Contains(p_key); }
		public static bool GetMouseButtonDown(int p_button) { return s_mouse_down[p_button]; }
		public static bool GetMouseButtonUp(int p_button) { return s_mouse_up[p_button]; }
		public static bool GetMouseButton(int p_button) { return s_mouse_held[p_button]; }
	}
}
