// Stand-in for the Unity engine, with only what src/ calls. It draws nothing: each GUI call adds
// an entry to the list of what the current frame shows, and a button answers true when its text
// is the button held this frame. PlayerPrefs are kept in memory.
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour {
	}

	public class Texture {
		public string name;
	}

	public struct Color {
		public static Color black;
	}

	public struct Rect {
		float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () {
			return " (" + x + "," + y + " " + width + "x" + height + ")";
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin {
		public GUIStyle button = new GUIStyle ();
		public GUIStyle label = new GUIStyle ();
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin ();
		// What the current frame shows, and the text of the button held.
		public static List<string> screen = new List<string> ();
		public static string held;

		public static void Label (Rect position, string text) {
			screen.Add (text + position);
		}

		public static void DrawTexture (Rect position, Texture image) {
			screen.Add (image.name + position);
		}

		public static bool Button (Rect position, string text) {
			screen.Add ("[" + text + "]");
			return text == held;
		}

		public static bool RepeatButton (Rect position, string text) {
			return Button (position, text);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			int value;
			values.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}
}
