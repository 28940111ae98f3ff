// Stand-in for the Unity engine: time, screen, touch input, levels and saved preferences.
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime { get; internal set; }
	}
	
	public static class Screen {
		public static int width = 640;
		public static int height = 480;
	}
	
	public enum TouchPhase { Began, Moved }
	
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}
	
	/// <summary>
	/// The host sets the touches of the next frame; they are cleared when it ends.
	/// </summary>
	public static class Input {
		
		public static Touch[] touches = new Touch[0];
		
		public static int touchCount { get { return touches.Length; } }
		
		public static Touch GetTouch(int index) {
			return touches[index];
		}
	}
	
	public static class Application {
		
		public static string loadedLevelName { get; internal set; } = "";
		
		/// <summary>
		/// Ends the scene: its objects are gone at the end of the frame, or at once between frames.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Engine.loading = true;
			if (!Engine.inFrame) Engine.Settle();
		}
	}
	
	/// <summary>
	/// Saved values, kept for the run.
	/// </summary>
	public static class PlayerPrefs {
		
		internal static Dictionary<string, int> values = new Dictionary<string, int>();
		
		public static int GetInt(string key) {
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}
		
		public static void SetInt(string key, int value) {
			values[key] = value;
		}
	}
}
