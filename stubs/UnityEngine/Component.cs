// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: parts of a GameObject; behaviours
// get their lifecycle (Awake, OnEnable, Start, Update ...) from the frame driver in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Component : Object
	{
		[NonCloned] internal GameObject gameObjectValue;

		public GameObject gameObject { get { return gameObjectValue; } }
		public Transform transform { get { return gameObjectValue.transform; } }
		public override string name { get { return gameObjectValue == null ? base.name : gameObjectValue.name; } set { if (gameObjectValue == null) base.name = value; else gameObjectValue.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public Component GetComponent (string type) { return gameObject.GetComponent (type); }
		public T[] GetComponents<T> () { return gameObject.GetComponents<T> (); }
		public T GetComponentInChildren<T> () { return gameObject.GetComponentInChildren<T> (); }
		public Component GetComponentInChildren (Type type) { return gameObject.GetComponentInChildren (type); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }
		public T[] GetComponentsInChildren<T> (bool includeInactive) { return gameObject.GetComponentsInChildren<T> (includeInactive); }
		public Component[] GetComponentsInChildren (Type type, bool includeInactive = false) { return gameObject.GetComponentsInChildren (type, includeInactive); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }
		/// <summary>
		/// Any string is compared as it is here, unlike Unity, which reports an error when the tag
		/// is not defined in the project.
		/// </summary>
		public bool CompareTag (string tag) { return gameObject.tag == tag; }

		public void SendMessage (string methodName) { gameObject.SendMessage (methodName); }
		public void SendMessage (string methodName, object value) { gameObject.SendMessage (methodName, value); }
		public void SendMessage (string methodName, object value, SendMessageOptions options) { gameObject.SendMessage (methodName, value, options); }
		public void SendMessage (string methodName, SendMessageOptions options) { gameObject.SendMessage (methodName, options); }
		public void BroadcastMessage (string methodName) { gameObject.BroadcastMessage (methodName); }
		public void BroadcastMessage (string methodName, object parameter) { gameObject.BroadcastMessage (methodName, parameter); }
		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options) { gameObject.BroadcastMessage (methodName, parameter, options); }
		public void SendMessageUpwards (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { gameObject.SendMessageUpwards (methodName, value, options); }

		/// <summary>A copy for Instantiate: same field values, fresh engine state.</summary>
		internal virtual Component CloneForInstantiate ()
		{
			// A shallow copy: arrays, lists and other reference fields stay shared with the
			// source, whereas Unity's Instantiate gives the clone its own copies of serialized
			// arrays and lists.
			var c = (Component)MemberwiseClone ();
			c.id = Engine.NextId ();
			c.destroyed = c.destroyPending = false;
			return c;
		}

		internal override void DestroyNow ()
		{
			if (destroyed) return;
			if (this is Behaviour b && gameObject.activeInHierarchy) b.Sleep ();
			if (this is MonoBehaviour m && m.awoken) Engine.Call (m, "OnDestroy", null, false);
			destroyed = true;
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		bool enabledValue = true;
		[NonCloned] internal bool awoken, onEnabled, started;

		public bool enabled {
			get { return enabledValue; }
			set {
				if (enabledValue == value) return;
				enabledValue = value;
				if (!awoken || !gameObject.activeInHierarchy) return;
				if (value && !onEnabled) { onEnabled = true; Engine.Call (this, "OnEnable", null, false); }
				else if (!value && onEnabled) { onEnabled = false; Engine.Call (this, "OnDisable", null, false); }
			}
		}
		internal bool Runs { get { return enabledValue && !destroyed && gameObject != null && gameObject.activeInHierarchy; } }

		/// <summary>Awake (once) and OnEnable, as the engine does when the object becomes active.</summary>
		internal void Wake ()
		{
			if (destroyed) return;
			if (!awoken) {
				awoken = true;
				Engine.behaviours.Add (this);
				Engine.Call (this, "Awake", null, false);
			}
			if (enabledValue && !onEnabled && !destroyed && gameObject.activeInHierarchy) {
				onEnabled = true;
				Engine.Call (this, "OnEnable", null, false);
			}
		}

		internal void Sleep ()
		{
			if (this is MonoBehaviour m) Engine.StopCoroutines (m);
			if (onEnabled) { onEnabled = false; Engine.Call (this, "OnDisable", null, false); }
		}

		internal override Component CloneForInstantiate ()
		{
			var b = (Behaviour)base.CloneForInstantiate ();
			b.awoken = b.onEnabled = b.started = false;
			return b;
		}
	}

	public class MonoBehaviour : Behaviour
	{

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		public Coroutine StartCoroutine (string methodName, object value)
		{
			// A name that matches no method silently gives null here, while Unity logs an error
			// that the coroutine could not be started.
			return Engine.Call (this, methodName, value, false) as Coroutine;
		}
		public void StopCoroutine (IEnumerator routine) { Engine.StopCoroutine (this, c => c.routine == routine); }
		public void StopCoroutine (Coroutine routine) { Engine.StopCoroutine (this, c => c == routine); }
		public void StopCoroutine (string methodName) { Engine.StopCoroutine (this, c => c.methodName == methodName); }
		public void StopAllCoroutines () { Engine.StopCoroutines (this); }

		public void Invoke (string methodName, float time) { Engine.AddInvoke (this, methodName, time, -1f); }
		public void InvokeRepeating (string methodName, float time, float repeatRate) { Engine.AddInvoke (this, methodName, time, repeatRate); }
		public void CancelInvoke () { Engine.invokes.RemoveAll (i => i.owner == this); }
		public void CancelInvoke (string methodName) { Engine.invokes.RemoveAll (i => i.owner == this && i.method == methodName); }
		public bool IsInvoking (string methodName) { return Engine.invokes.Any (i => i.owner == this && i.method == methodName); }
		public bool IsInvoking () { return Engine.invokes.Any (i => i.owner == this); }

		public static void print (object message) { Debug.Log (message); }
	}
}
