// Stand-in for the Unity engine (not Unity itself): the host's side, which the Unity player does in
// the real game. The scene table by build index, frames of 1/60 s, and the input of each frame; the
// start program play/ and the tests drive the game through it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// The scenes by build index: a name and what builds its objects.
		/// </summary>
		public static (string name, Action build)[] scenes;

		/// <summary>
		/// What goes out of the game: URLs opened, quitting.
		/// </summary>
		public static readonly List<string> output = new List<string> ();
		public static bool quit;

		internal static readonly List<GameObject> roots = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour target, string method, double due)> invokes = new List<(MonoBehaviour, string, double)> ();
		internal static double time;
		internal static bool building;
		internal static int pending = -1;

		/// <summary>
		/// Starts anew: player prefs read from the file, scene 0 loaded.
		/// </summary>
		public static void Boot (string prefsFile)
		{
			PlayerPrefs.Load (prefsFile);
			Time.timeScale = 1;
			time = 0;
			quit = false;
			output.Clear ();
			Load (0);
		}

		/// <summary>
		/// Takes an object out of the scene, to serve as a prefab for Object.Instantiate.
		/// </summary>
		public static GameObject Prefab (GameObject go)
		{
			roots.Remove (go);
			return go;
		}

		/// <summary>
		/// All objects go, the scene is built and wired, then its active objects wake.
		/// </summary>
		static void Load (int index)
		{
			roots.Clear ();
			invokes.Clear ();
			pending = -1;
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes [index].name;
			building = true;
			scenes [index].build ();
			building = false;
			foreach (GameObject go in Active ())
				go.Notify (true);
		}

		/// <summary>
		/// One frame: Start where due, Update, then the due Invoke calls, then a pending scene load.
		/// </summary>
		public static void Frame ()
		{
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour> ();
			foreach (MonoBehaviour b in behaviours)
				if (!b.started && b.gameObject.activeInHierarchy) {
					b.started = true;
					GameObject.Call (b, "Start");
				}
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.gameObject.activeInHierarchy)
					GameObject.Call (b, "Update");
			time += Time.timeScale / 60.0;
			for (int i = 0; i < invokes.Count;) {
				if (invokes [i].due <= time + 1e-6) {
					(MonoBehaviour target, string method, double due) call = invokes [i];
					invokes.RemoveAt (i);
					GameObject.Call (call.target, call.method);
					i = 0;
				}
				else
					i++;
			}
			Input.down = Input.up = false;
			Input.keyUp = KeyCode.None;
			if (pending >= 0)
				Load (pending);
		}

		public static void Wait (float seconds)
		{
			for (int i = 0; i < Math.Round (seconds * 60); i++)
				Frame ();
		}

		/// <summary>
		/// Press and release at the point, one frame each, and one frame more so that what the
		/// input did shows (the same after a drag and the back key).
		/// </summary>
		public static void Tap (Vector2 at)
		{
			Press (at);
			Release ();
		}

		/// <summary>
		/// Press at the point, move the pointer by (dx, dy) at most a quarter unit a frame, release.
		/// </summary>
		public static void Drag (Vector2 from, float dx, float dy)
		{
			Press (from);
			int steps = (int)Math.Ceiling (Math.Max (Math.Abs (dx), Math.Abs (dy)) / 0.25f);
			for (int i = 1; i <= steps; i++) {
				Input.mousePosition = new Vector3 (from.x + dx * i / steps, from.y + dy * i / steps, 0);
				Frame ();
			}
			Release ();
		}

		public static void Back ()
		{
			Input.keyUp = KeyCode.Escape;
			Frame ();
			Frame ();
		}

		static void Press (Vector2 at)
		{
			Input.mousePosition = at;
			Input.down = Input.held = true;
			Frame ();
		}

		static void Release ()
		{
			Input.held = false;
			Input.up = true;
			Frame ();
			Frame ();
		}

		/// <summary>
		/// The active objects of the scene, depth first from the roots.
		/// </summary>
		internal static List<GameObject> Active ()
		{
			List<GameObject> found = new List<GameObject> ();
			foreach (GameObject root in roots.ToArray ())
				Walk (root, found);
			return found;
		}

		static void Walk (GameObject go, List<GameObject> found)
		{
			if (!go.activeSelf)
				return;
			found.Add (go);
			foreach (Transform child in go.transform.children)
				Walk (child.gameObject, found);
		}
	}
}
