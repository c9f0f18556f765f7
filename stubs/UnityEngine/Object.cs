// Stand-in for UnityEngine.Object: the base of every engine object (name, Destroy at the end of the
// frame, a destroyed object equals null, Instantiate that deep-clones a hierarchy, DontDestroyOnLoad).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The shared base that makes a destroyed object compare equal to null, and that Destroy and
	/// Instantiate act on; the notes below mark where it departs from Unity.
	/// </summary>
	public class Object
	{
		internal static int nextId = 1;
		internal int id = nextId++;
		internal bool destroyed;
		internal bool destroyPending;
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }
		public HideFlags hideFlags { get; set; }

		public override int GetHashCode () { return id; }
		public override bool Equals (object other) { return ReferenceEquals (this, other) || (other == null && destroyed); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }

		static bool IsNull (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b)) return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !IsNull (o); }

		public static void Destroy (Object obj) { Destroy (obj, 0f); }
		public static void Destroy (Object obj, float t)
		{
			if (IsNull (obj) || obj.destroyPending) return;
			if (t > 0f) { Engine.After (t, () => Destroy (obj)); return; }
			obj.destroyPending = true;
			Engine.pendingDestroy.Add (obj);
		}
		internal virtual void DestroyNow () { destroyed = true; }

		/// <summary>
		/// The root of a child object is marked here, while Unity's DontDestroyOnLoad works only on
		/// a root GameObject or a component on one, and warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.persistent = true;
		}

		public static Object Instantiate (Object original) { return Clone (original, null, null, null); }
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Clone (original, position, rotation, null); }
		public static T Instantiate<T> (T original) where T : Object { return (T)Clone (original, null, null, null); }
		public static T Instantiate<T> (T original, Transform parent) where T : Object { return (T)Clone (original, null, null, parent); }

		static Object Clone (Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (IsNull (original)) throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) {
				Object copy = (Object)original.MemberwiseClone ();
				copy.id = nextId++;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object> ();
			GameObject clone = source.CloneHierarchy (map, parent);
			clone.name = source.name + "(Clone)";
			foreach (Object o in map.Values.ToList ())
				if (o is Component c && !(o is Transform)) RemapFields (c, map);
			if (position.HasValue) clone.transform.position = position.Value;
			if (rotation.HasValue) clone.transform.rotation = rotation.Value;
			clone.RunAwake ();
			return original is Component ? map [original] : clone;
		}

		/// <summary>Points the clone's references into the cloned hierarchy; delegates are not copied (the
		/// engine does not serialize them); lists and dictionaries are the clone's own.</summary>
		static void RemapFields (object target, Dictionary<Object, Object> map)
		{
			for (Type t = target.GetType (); t != null && t != typeof (Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsDefined (typeof (NonClonedAttribute))) continue;
					object v = f.GetValue (target);
					if (v == null) continue;
					f.SetValue (target, v is Delegate ? null : Remap (v, map));
				}
			}
		}

		static object Remap (object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue (o, out Object n) ? n : o;
			if (v is Array a) {
				Array copy = (Array)a.Clone ();
				for (int i = 0; i < copy.Length; i++) if (copy.GetValue (i) != null) copy.SetValue (Remap (copy.GetValue (i), map), i);
				return copy;
			}
			if (v is IList l && v.GetType ().IsGenericType && !(v is Delegate)) {
				IList copy = (IList)Activator.CreateInstance (v.GetType ());
				foreach (object e in l) copy.Add (e == null ? null : Remap (e, map));
				return copy;
			}
			if (v is IDictionary d && v.GetType ().IsGenericType) {
				IDictionary copy = (IDictionary)Activator.CreateInstance (v.GetType ());
				foreach (DictionaryEntry e in d) copy.Add (Remap (e.Key, map), e.Value == null ? null : Remap (e.Value, map));
				return copy;
			}
			return v;
		}

		public static T FindObjectOfType<T> () where T : Object { return (T)FindObjectOfType (typeof (T)); }
		public static Object FindObjectOfType (Type type) { return FindObjectsOfType (type).FirstOrDefault (); }
		public static T[] FindObjectsOfType<T> () where T : Object { return FindObjectsOfType (typeof (T)).Cast<T> ().ToArray (); }
		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			foreach (GameObject go in Engine.AllObjects ()) {
				if (!go.activeInHierarchy) continue;
				if (type.IsInstanceOfType (go)) found.Add (go);
				found.AddRange (go.components.Where (c => type.IsInstanceOfType (c)));
			}
			return found.ToArray ();
		}
	}

	/// <summary>Marks an engine-internal field that Instantiate leaves out of the reference remapping.</summary>
	[AttributeUsage (AttributeTargets.Field)]
	internal class NonClonedAttribute : Attribute { }

	public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSave = 4, NotEditable = 8, HideAndDontSave = 13 }
}
