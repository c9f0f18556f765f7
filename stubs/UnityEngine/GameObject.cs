// Stand-in for UnityEngine.GameObject: a named object in the scene with a Transform and components;
// Find, AddComponent (Awake/OnEnable at once when active), GetComponent*, SetActive, SendMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Scene objects with components, activation changes that wake or put to sleep their
	/// behaviours, searches and messages; the comments below note where they behave other than
	/// Unity.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool persistent;
		internal bool isAsset;
		bool activeSelfValue = true;

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name, params Type[] types)
		{
			this.name = name;
			AddInternal (new Transform ());
			Engine.roots.Add (this);
			foreach (Type t in types) AddComponent (t);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy {
			get {
				if (destroyed || !activeSelfValue) return false;
				Transform p = transform.parent;
				return p == null ? !isAsset : p.gameObject.activeInHierarchy;
			}
		}
		[Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive (value); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		public static GameObject Find (string name)
		{
			if (name.Contains ("/")) {
				string[] parts = name.TrimStart ('/').Split (new [] { '/' }, 2);
				foreach (GameObject r in Engine.roots.ToList ())
					if (r.name == parts [0] && r.activeInHierarchy) {
						Transform t = r.transform.Find (parts [1]);
						if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
					}
				return null;
			}
			return Engine.AllObjects ().FirstOrDefault (g => g.name == name && g.activeInHierarchy);
		}
		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }
		/// <summary>
		/// Any tag string is accepted here, and an unknown one gives an empty array, whereas Unity
		/// throws an exception for a tag that is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.AllObjects ().Where (g => g.tag == tag && g.activeInHierarchy).ToArray ();
		}

		/// <summary>
		/// Every primitive but the sphere gets a BoxCollider here, and the MeshFilter holds no
		/// mesh, while Unity gives Capsule and Cylinder a CapsuleCollider and Plane and Quad a
		/// MeshCollider.
		/// </summary>
		public static GameObject CreatePrimitive (PrimitiveType type)
		{
			var go = new GameObject (type.ToString ());
			go.AddComponent<MeshFilter> ();
			go.AddComponent<MeshRenderer> ().sharedMaterial = Renderer.DefaultMaterial;
			if (type == PrimitiveType.Sphere) go.AddComponent<SphereCollider> ();
			else go.AddComponent<BoxCollider> ();
			return go;
		}

		internal void AddInternal (Component c)
		{
			c.gameObjectValue = this;
			c.name = name;
			components.Add (c);
			if (c is Rigidbody body) Physics.bodies.Add (body);
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			var c = (Component)New (type);
			AddInternal (c);
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				foreach (Type t in new [] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (t != null && GetComponent (t) == null) AddComponent (t);
			if (activeInHierarchy && !Engine.building && c is Behaviour b) b.Wake ();
			return c;
		}
		/// <summary>A script made as the engine makes it: a script with no parameterless constructor of its own
		/// gets none of its own constructors run, only that of its nearest base that has one.</summary>
		static object New (Type type)
		{
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			if (type.GetConstructor (any, null, Type.EmptyTypes, null) != null) return Activator.CreateInstance (type, true);
			object o = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject (type);
			Type t = type.BaseType;
			while (t.GetConstructor (any, null, Type.EmptyTypes, null) == null) t = t.BaseType;
			t.GetConstructor (any, null, Type.EmptyTypes, null).Invoke (o, null);
			return o;
		}
		public Component AddComponent (string className)
		{
			Type t = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (className)).FirstOrDefault (x => x != null);
			return t == null ? null : AddComponent (t);
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c)); }
		public Component GetComponent (string type) { return components.FirstOrDefault (c => !c.destroyed && c.GetType ().Name == type); }
		public T[] GetComponents<T> () { return components.Where (c => !c.destroyed && c is T).Cast<T> ().ToArray (); }
		public Component[] GetComponents (Type type) { return components.Where (c => !c.destroyed && type.IsInstanceOfType (c)).ToArray (); }

		public T GetComponentInChildren<T> () { return (T)(object)GetComponentInChildren (typeof (T)); }
		public Component GetComponentInChildren (Type type)
		{
			return Hierarchy (false).Select (g => g.GetComponent (type)).FirstOrDefault (c => c != null);
		}
		public T[] GetComponentsInChildren<T> () { return GetComponentsInChildren<T> (false); }
		public T[] GetComponentsInChildren<T> (bool includeInactive)
		{
			return Hierarchy (includeInactive).SelectMany (g => g.GetComponents<T> ()).ToArray ();
		}
		public Component[] GetComponentsInChildren (Type type, bool includeInactive = false)
		{
			return Hierarchy (includeInactive).SelectMany (g => g.GetComponents (type)).ToArray ();
		}
		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				if (c != null) return c;
			}
			return default (T);
		}

		/// <summary>This object and its descendants, depth first; inactive ones (and their children) only when asked.</summary>
		internal IEnumerable<GameObject> Hierarchy (bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) yield break;
			yield return this;
			foreach (Transform child in transform.children.ToList ())
				foreach (GameObject g in child.gameObject.Hierarchy (includeInactive)) yield return g;
		}

		public void SetActive (bool value)
		{
			if (activeSelfValue == value) return;
			ChangeActivation (() => activeSelfValue = value);
		}

		/// <summary>Makes a change that may switch this hierarchy on or off (SetActive, a new parent) and
		/// runs Awake/OnEnable or OnDisable on the objects whose state it changed.</summary>
		internal void ChangeActivation (Action change)
		{
			var affected = Hierarchy (true).ToList ();
			var before = affected.ToDictionary (g => g, g => g.activeInHierarchy);
			change ();
			if (Engine.building) return;
			foreach (GameObject g in affected) {
				if (before [g] == g.activeInHierarchy) continue;
				foreach (Behaviour b in g.components.OfType<Behaviour> ().ToList ()) {
					if (g.activeInHierarchy) b.Wake ();
					else b.Sleep ();
				}
			}
		}
		[Obsolete] public void SetActiveRecursively (bool state)
		{
			foreach (GameObject g in Hierarchy (true).ToList ()) g.SetActive (state);
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public void SendMessage (string methodName) { SendMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, object value) { SendMessage (methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage (string methodName, SendMessageOptions options) { SendMessage (methodName, null, options); }
		/// <summary>
		/// The options argument is not read here; in Unity, RequireReceiver logs an error when no
		/// component on the object has the method.
		/// </summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			foreach (Component c in components.ToList ())
				if (c is MonoBehaviour m && !c.destroyed) Engine.Call (m, methodName, value, true);
		}
		public void BroadcastMessage (string methodName) { BroadcastMessage (methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage (string methodName, object parameter) { BroadcastMessage (methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage (string methodName, SendMessageOptions options) { BroadcastMessage (methodName, null, options); }
		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options)
		{
			foreach (GameObject g in Hierarchy (false).ToList ()) g.SendMessage (methodName, parameter, options);
		}
		public void SendMessageUpwards (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			for (Transform t = transform; t != null; t = t.parent) t.gameObject.SendMessage (methodName, value, options);
		}

		/// <summary>Runs Awake and OnEnable on every active behaviour of this hierarchy that has not woken yet.</summary>
		internal void RunAwake ()
		{
			foreach (GameObject g in Hierarchy (false).ToList ())
				foreach (Behaviour b in g.components.OfType<Behaviour> ().ToList ())
					if (g.activeInHierarchy) b.Wake ();
		}

		internal GameObject CloneHierarchy (Dictionary<Object, Object> map, Transform parent)
		{
			var clone = new GameObject (name);
			clone.tag = tag;
			clone.layer = layer;
			clone.activeSelfValue = activeSelfValue;
			map [this] = clone;
			map [transform] = clone.transform;
			clone.transform.CopyLocal (transform);
			if (parent != null) clone.transform.SetParent (parent, false);
			foreach (Component c in components.Skip (1)) {
				if (c.destroyed) continue;
				Component copy = c.CloneForInstantiate ();
				clone.AddInternal (copy);
				map [c] = copy;
			}
			foreach (Transform child in transform.children.ToList ())
				child.gameObject.CloneHierarchy (map, clone.transform);
			return clone;
		}

		internal override void DestroyNow ()
		{
			if (destroyed) return;
			foreach (Transform child in transform.children.ToList ()) child.gameObject.DestroyNow ();
			bool wasActive = activeInHierarchy;
			foreach (Component c in components.ToList ()) {
				if (wasActive && c is Behaviour b) b.Sleep ();
				if (c is MonoBehaviour m && m.awoken) Engine.Call (m, "OnDestroy", null, false);
				c.destroyed = true;
			}
			if (transform.parent != null) transform.parent.children.Remove (transform);
			Engine.roots.Remove (this);
			destroyed = true;
		}
	}
}
