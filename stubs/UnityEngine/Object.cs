// Stand-in for the Unity engine (not Unity itself): objects, components and the hierarchy, with
// Unity's names for just what the game's scripts call. Host.cs runs them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Unity's null test: `if (component)`.
		public static implicit operator bool (Object o)
		{
			return (object)o != null;
		}

		/// <summary>
		/// Copies a prefab with its children and components; the copy joins the scene as a root.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject copy = ((GameObject)original).Copy (null);
			copy.name += "(Clone)";
			foreach (GameObject go in copy.Tree ())
				if (go.activeInHierarchy)
					go.Notify (true);
			return copy;
		}

		/// <summary>
		/// The components of type T on the active objects of the scene.
		/// </summary>
		public static T[] FindObjectsOfType<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in Host.Active ())
				foreach (Component c in go.components)
					if (c is T t)
						found.Add (t);
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		/// <summary>
		/// A new object is a root of the scene until it is given a parent.
		/// </summary>
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.roots.Add (this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		/// <summary>
		/// Activation reaches the children; OnEnable and OnDisable fire where activeInHierarchy changes.
		/// </summary>
		public void SetActive (bool value)
		{
			if (value == active)
				return;
			List<GameObject> tree = Tree ();
			List<bool> before = tree.ConvertAll (go => go.activeInHierarchy);
			active = value;
			for (int i = 0; i < tree.Count; i++)
				if (before [i] != tree [i].activeInHierarchy)
					tree [i].Notify (!before [i]);
		}

		/// <summary>
		/// Calls the method of that name, whatever its access, on each behaviour of this object.
		/// </summary>
		public void SendMessage (string methodName)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b)
					Call (b, methodName);
		}

		public static GameObject Find (string name)
		{
			foreach (GameObject go in Host.Active ())
				if (go.name == name)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.Active ().FindAll (go => go.tag == tag).ToArray ();
		}

		/// <summary>
		/// This object and all below it, depth first.
		/// </summary>
		internal List<GameObject> Tree ()
		{
			List<GameObject> all = new List<GameObject> { this };
			foreach (Transform child in transform.children)
				all.AddRange (child.gameObject.Tree ());
			return all;
		}

		internal void Notify (bool enabled)
		{
			if (Host.building)
				return;
			foreach (Component c in components.ToArray ()) {
				if (!(c is MonoBehaviour b))
					continue;
				if (enabled && !b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
				Call (b, enabled ? "OnEnable" : "OnDisable");
			}
		}

		internal GameObject Copy (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components) {
				if (c is Transform)
					continue;
				Component clone = c.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy (copy.transform);
			return copy;
		}

		internal static void Call (MonoBehaviour b, string methodName)
		{
			MethodInfo method = b.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (b, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}

		internal virtual Component Clone ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				else
					Host.roots.Remove (gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				else
					Host.roots.Add (gameObject);
			}
		}

		// No rotation and no scale: the parent's position plus the local one.
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>
		/// Calls the method after the delay, counted in Time.timeScale-scaled time.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add ((this, methodName, Host.time + time));
		}
	}
}
