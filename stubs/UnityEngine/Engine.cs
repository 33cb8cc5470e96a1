// A plain stand-in for the Unity engine, written from what the scripts call: input, time, the log,
// the cursor and level loads. The host sets each frame's keys, axes and times.
using System;

namespace UnityEngine {

	public enum KeyCode {
		Return,
		Space,
		P,
		Escape,
		Alpha0,
		Joystick1Button7
	}

	/// <summary>
	/// One key at most is down in a frame; the host sets it, with the axes, before each frame.
	/// </summary>
	public static class Input {
		public static KeyCode? key;
		public static float horizontal, vertical;

		public static bool GetKeyDown (KeyCode key) {
			return Input.key == key;
		}

		public static bool GetKey (KeyCode key) {
			return Input.key == key;
		}

		public static float GetAxis (string axisName) {
			return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0;
		}
	}

	public static class Time {
		public static float deltaTime, smoothDeltaTime;
		public static float timeScale = 1;
	}

	/// <summary>
	/// The log goes to standard error, so that standard output stays the screen.
	/// </summary>
	public static class Debug {
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public static class Application {
		public static void LoadLevel (int index) {
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}
}
