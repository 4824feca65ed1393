// Stand-in for Unity's engine services (UnityEngine.dll): time, input, saved values, levels, and
// Social, which stands in for the Play Games sign-in service and is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {

		public static float fixedDeltaTime = 0.02f;
		public static int frameCount { get; internal set; }
		public static float deltaTime => fixedDeltaTime;
		public static float time => frameCount * fixedDeltaTime;
	}

	public enum KeyCode {
		None,
		A
	}

	/// <summary>
	/// The host sets mousePosition, mouseHeld (button 0) and pressedKey before a frame.
	/// </summary>
	public static class Input {

		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static KeyCode pressedKey;
		static bool held, was;

		internal static void Step () {
			was = held;
			held = mouseHeld;
		}

		public static bool GetMouseButton (int button) => button == 0 && held;
		public static bool GetMouseButtonDown (int button) => button == 0 && held && !was;
		public static bool GetMouseButtonUp (int button) => button == 0 && !held && was;
		public static bool GetKeyDown (KeyCode key) => key == pressedKey;
	}

	/// <summary>
	/// Kept in the file at path, read at first use and written when the program quits.
	/// </summary>
	public static class PlayerPrefs {

		static string file = "PlayerPrefs.txt";
		static Dictionary<string, object> values;

		public static string path {
			get => file;
			set {
				file = value;
				values = null;
			}
		}

		static Dictionary<string, object> Values => values ??= !File.Exists (file) ? new Dictionary<string, object> ()
			: File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (p => p [0],
				p => p [1] == "int" ? (object)int.Parse (p [2], CultureInfo.InvariantCulture) : float.Parse (p [2], CultureInfo.InvariantCulture));

		public static int GetInt (string key, int defaultValue = 0) => Values.TryGetValue (key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat (string key, float defaultValue = 0f) => Values.TryGetValue (key, out object v) && v is float f ? f : defaultValue;
		public static void SetInt (string key, int value) => Values [key] = value;
		public static void SetFloat (string key, float value) => Values [key] = value;
		public static void DeleteKey (string key) => Values.Remove (key);

		public static void Save () => File.WriteAllLines (file, Values.Select (p =>
			p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
	}

	public static class Application {

		public static int loadedLevel;
		public static string loadedLevelName;

		// As in the engine, the scene unloads at the end of the frame.
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Engine.unloading = true;
		}
	}

	/// <summary>
	/// Keeps what it was asked; nobody is signed in, so each callback gets false.
	/// </summary>
	public static class Social {

		public static readonly List<string> asked = new List<string> ();

		public static void ReportScore (long score, string board, Action<bool> callback) {
			asked.Add ("ReportScore " + score + " " + board);
			callback (false);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			asked.Add ("ReportProgress " + progress.ToString (CultureInfo.InvariantCulture) + " " + achievementID);
			callback (false);
		}

		public static void ShowLeaderboardUI () => asked.Add ("ShowLeaderboardUI");
	}

	public class WaitForSeconds {

		public WaitForSeconds (float seconds) {
		}
	}
}
