// Stand-in for the Unity engine (not Unity itself): the player's services, input, camera, sound and
// sprites, with Unity's names for just what the game's scripts call. What goes out of the game (the
// store's URL, quitting) is written to Host.output.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene at that build index replaces this one at the end of the frame.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.pending = index;
		}

		public static void Quit ()
		{
			Host.quit = true;
			Host.output.Add ("quit");
		}

		public static void OpenURL (string url)
		{
			Host.output.Add ("URL opened: " + url);
		}
	}

	/// <summary>
	/// Kept in a plain key=value file that Save writes and the next start reads.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int> ();
		static string file;

		internal static void Load (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int eq = line.LastIndexOf ('=');
					values [line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
				}
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out int value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add (pair.Key + "=" + pair.Value);
			File.WriteAllLines (file, lines);
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	/// <summary>
	/// The mouse and keys, as the host sets them for each frame.
	/// </summary>
	public static class Input
	{
		internal static bool down, held, up;
		internal static KeyCode keyUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown (int button)
		{
			return down;
		}

		public static bool GetMouseButton (int button)
		{
			return held;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return up;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return keyUp == key;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public class Camera : Behaviour
	{
		public float aspect = 16f / 9f;

		/// <summary>
		/// The active camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag ("MainCamera"))
					if (go.GetComponent<Camera> ())
						return go.GetComponent<Camera> ();
				return null;
			}
		}

		// Screen units are world units here.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
