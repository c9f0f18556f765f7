// Stand-in for the Unity player loop: the scene's objects, the lifecycle calls found by name,
// coroutines, Invoke, deferred Destroy and scene loading, driven one frame at a time by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal string methodName;
		internal MonoBehaviour owner;
		internal object waitingFor;
		internal float resumeAt;
		internal bool done, endOfFrame;
	}

	/// <summary>The frame driver: the host builds a scene, then calls Step once a frame.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> roots = new List<GameObject> ();
		internal static readonly List<Behaviour> behaviours = new List<Behaviour> ();
		internal static readonly List<Object> pendingDestroy = new List<Object> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static readonly List<Invocation> invokes = new List<Invocation> ();
		internal static readonly List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		internal static bool building;
		static string levelToLoad;

		/// <summary>Builds the named scene: the host registers one builder for all scene names.</summary>
		public static Action<string> SceneBuilder;
		/// <summary>Every line that Debug wrote, in order.</summary>
		public static readonly List<string> Log = new List<string> ();
		public static bool QuitRequested { get; internal set; }
		/// <summary>Frames run from the main thread's queue (Loom and similar helpers).</summary>
		public static event Action FrameEnd;

		internal static int NextId () { return Object.nextId++; }

		internal class Invocation
		{
			public MonoBehaviour owner; public string method; public float at, repeat;
		}

		public static IEnumerable<GameObject> AllObjects ()
		{
			return roots.ToList ().SelectMany (r => r.Hierarchy (true)).Where (g => !g.destroyed);
		}

		/// <summary>Clears everything: a fresh player (tests start each scene with it).</summary>
		public static void Reset ()
		{
			foreach (GameObject r in roots.ToList ()) r.DestroyNow ();
			roots.Clear (); behaviours.Clear (); pendingDestroy.Clear (); coroutines.Clear ();
			invokes.Clear (); timers.Clear (); Log.Clear ();
			QuitRequested = false; levelToLoad = null;
			Time.Reset ();
			Input.Clear ();
			Application.loadedLevelName = "";
		}

		/// <summary>Loads a scene now: scene objects go (not those kept by DontDestroyOnLoad), the builder
		/// builds the new ones, then Awake and OnEnable run on all of them as Unity does after a load.</summary>
		public static void LoadScene (string name)
		{
			levelToLoad = null;
			foreach (GameObject r in roots.ToList ()) if (!r.persistent) r.DestroyNow ();
			Application.loadedLevelName = name;
			Time.levelLoadTime = Time.time;
			building = true;
			try { SceneBuilder?.Invoke (name); }
			finally { building = false; }
			foreach (GameObject r in roots.ToList ()) r.RunAwake ();
		}

		/// <summary>Turns a built hierarchy into an asset (a prefab): it leaves the scene and runs nothing.</summary>
		public static T MakeAsset<T> (T obj) where T : Object
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			go.transform.root.gameObject.isAsset = true;
			roots.Remove (go.transform.root.gameObject);
			return obj;
		}

		internal static void RequestLoad (string name) { levelToLoad = name; }

		/// <summary>One frame: Start, the physics step, Update, coroutines, Invoke, LateUpdate, OnGUI, end of frame, Destroy.</summary>
		public static void Step (float deltaTime)
		{
			Time.Advance (deltaTime);
			foreach (Behaviour b in behaviours.ToList ())
				if (b.Runs && !b.started) { b.started = true; Call (b, "Start", null, false); }
			Physics.Simulate (deltaTime);
			foreach (Behaviour b in behaviours.ToList ())
				if (b.Runs && b.started) Call (b, "Update", null, false);
			foreach (var t in timers.Where (t => t.Key <= Time.time).ToList ()) { timers.Remove (t); t.Value (); }
			foreach (Invocation i in invokes.Where (i => i.at <= Time.time).ToList ()) {
				if (i.repeat > 0f) i.at += i.repeat; else invokes.Remove (i);
				if (i.owner.destroyed) { invokes.Remove (i); continue; }
				Call (i.owner, i.method, null, false);
			}
			foreach (Coroutine c in coroutines.ToList ()) if (!c.endOfFrame && Ready (c)) Advance (c);
			foreach (Behaviour b in behaviours.ToList ())
				if (b.Runs && b.started) Call (b, "LateUpdate", null, false);
			foreach (Behaviour b in behaviours.ToList ())
				if (b.Runs && b.started) Call (b, "OnGUI", null, false);
			foreach (Coroutine c in coroutines.ToList ()) if (c.endOfFrame) { c.endOfFrame = false; Advance (c); }
			FrameEnd?.Invoke ();
			EndOfFrame ();
		}

		internal static void EndOfFrame ()
		{
			while (pendingDestroy.Count > 0) {
				Object o = pendingDestroy [0];
				pendingDestroy.RemoveAt (0);
				o.DestroyNow ();
			}
			behaviours.RemoveAll (b => b.destroyed);
			if (levelToLoad != null) LoadScene (levelToLoad);
		}

		internal static void After (float seconds, Action action)
		{
			timers.Add (new KeyValuePair<float, Action> (Time.time + seconds, action));
		}

		internal static void AddInvoke (MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add (new Invocation { owner = owner, method = method, at = Time.time + time, repeat = repeat });
		}

		/// <summary>Calls a message method by name on the most derived class, private ones too; with an argument
		/// it also reaches a method with no parameters. A returned IEnumerator runs as a coroutine. What the
		/// script throws is logged and the frame goes on, as in the Unity player.</summary>
		internal static object Call (Component target, string name, object arg, bool withArg)
		{
			MethodInfo m = Find (target.GetType (), name);
			if (m == null) return null;
			ParameterInfo[] ps = m.GetParameters ();
			object[] args = ps.Length == 0 ? null : new object[] { ps.Length == 1 ? arg : null };
			if (ps.Length > 1) return null;
			object result;
			try {
				result = m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
				return null;
			}
			if (result is IEnumerator routine && target is MonoBehaviour mb) {
				Coroutine c = StartCoroutine (mb, routine);
				c.methodName = name;
				return c;
			}
			return result;
		}

		static MethodInfo Find (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof (MonoBehaviour) && t != typeof (Object); t = t.BaseType) {
				found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where (x => x.Name == name && x.GetParameters ().Length <= 1 && !x.IsGenericMethod)
					.OrderBy (x => x.GetParameters ().Length).FirstOrDefault ();
				if (found != null) break;
			}
			methods [(type, name)] = found;
			return found;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add (c);
			Advance (c);
			return c;
		}

		internal static void StopCoroutine (MonoBehaviour owner, Func<Coroutine, bool> match)
		{
			foreach (Coroutine c in coroutines.Where (c => c.owner == owner && match (c)).ToList ()) Finish (c);
		}
		internal static void StopCoroutines (MonoBehaviour owner) { StopCoroutine (owner, c => true); }

		static void Finish (Coroutine c) { c.done = true; coroutines.Remove (c); }

		static bool Ready (Coroutine c)
		{
			if (c.resumeAt > Time.time) return false;
			switch (c.waitingFor) {
			case Coroutine inner: return inner.done;
			case WWW www: return www.isDone;
			default: return true;
			}
		}

		static void Advance (Coroutine c)
		{
			if (c.done) return;
			if (c.owner.destroyed || c.owner.gameObject == null || !c.owner.gameObject.activeInHierarchy) { Finish (c); return; }
			bool more;
			try { more = c.routine.MoveNext (); }
			catch (Exception e) { Finish (c); Debug.LogException (e); return; }
			if (!more) { Finish (c); return; }
			object y = c.routine.Current;
			c.waitingFor = null;
			c.resumeAt = 0f;
			if (y is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			else if (y is WaitForEndOfFrame) c.endOfFrame = true;
			else if (y is IEnumerator inner) c.waitingFor = StartCoroutine (c.owner, inner);
			else c.waitingFor = y;
		}
	}
}
