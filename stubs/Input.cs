// Stand-in for the Unity engine: Input reads the device that the host sets between frames.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { A, B, H, W }

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		static HashSet<object> device = new HashSet<object> ();
		static HashSet<object> thisFrame = new HashSet<object> ();
		static HashSet<object> lastFrame = new HashSet<object> ();
		static Dictionary<string, float> axes = new Dictionary<string, float> ();

		/// <summary>The pointer in pixels, set by the host.</summary>
		public static Vector3 mousePosition { get; set; }
		/// <summary>The fingers on the screen this frame, set by the host.</summary>
		public static Touch[] touches { get; set; } = new Touch[0];

		/// <summary>The host presses (true) or releases (false) a mouse button.</summary>
		public static void SetMouseButton (int button, bool held) { Set (button, held); }
		/// <summary>The host presses (true) or releases (false) a key.</summary>
		public static void SetKey (KeyCode key, bool held) { Set (key, held); }
		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }

		static void Set (object input, bool held)
		{
			if (held) device.Add (input);
			else device.Remove (input);
		}

		/// <summary>A frame begins: Down and Up come from the change since the last frame.</summary>
		internal static void NextFrame ()
		{
			lastFrame = thisFrame;
			thisFrame = new HashSet<object> (device);
		}

		internal static void Reset ()
		{
			device.Clear ();
			thisFrame.Clear ();
			lastFrame.Clear ();
			axes.Clear ();
			touches = new Touch[0];
			mousePosition = Vector3.zero;
		}

		public static bool GetMouseButton (int button) { return thisFrame.Contains (button); }
		public static bool GetMouseButtonDown (int button) { return thisFrame.Contains (button) && !lastFrame.Contains (button); }
		public static bool GetMouseButtonUp (int button) { return !thisFrame.Contains (button) && lastFrame.Contains (button); }
		public static bool GetKey (KeyCode key) { return thisFrame.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return thisFrame.Contains (key) && !lastFrame.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return !thisFrame.Contains (key) && lastFrame.Contains (key); }

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}
}
