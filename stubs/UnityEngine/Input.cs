// Stand-in for the Unity engine: frame time and input, both set by the host before each frame.
namespace UnityEngine {

	public static class Time {
		public static float deltaTime;
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Input {
		public static bool mouseButtonDown;
		public static Vector3 mousePosition;
		public static KeyCode[] keysDown = { };
		public static Touch[] touches = { };

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && mouseButtonDown;
		}

		public static bool GetKeyDown (KeyCode key) {
			return System.Array.IndexOf (keysDown, key) >= 0;
		}

		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch (int index) {
			return touches[index];
		}
	}
}
