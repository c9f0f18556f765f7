// Stand-in for UnityEngine.AnimationCurve and Keyframe: keys sorted by time, evaluated by cubic Hermite
// interpolation with each key's tangents (an infinite tangent holds the value as a step), clamped
// to the first and last keys outside their range.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Keyframe
	{
		public float time, value, inTangent, outTangent;
		public Keyframe (float time, float value) : this (time, value, 0f, 0f) { }
		public Keyframe (float time, float value, float inTangent, float outTangent)
		{
			this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent;
		}
	}

	public class AnimationCurve
	{
		readonly List<Keyframe> list = new List<Keyframe> ();

		public AnimationCurve () { }
		public AnimationCurve (params Keyframe[] keys) { this.keys = keys; }

		public Keyframe[] keys {
			get { return list.ToArray (); }
			set { list.Clear (); list.AddRange ((value ?? new Keyframe[0]).OrderBy (k => k.time)); }
		}
		public int length { get { return list.Count; } }
		public Keyframe this [int index] { get { return list [index]; } }

		public int AddKey (float time, float value) { return AddKey (new Keyframe (time, value)); }
		public int AddKey (Keyframe key)
		{
			if (list.Any (k => k.time == key.time)) return -1;
			int i = list.FindIndex (k => k.time > key.time);
			if (i < 0) i = list.Count;
			list.Insert (i, key);
			return i;
		}

		public float Evaluate (float time)
		{
			if (list.Count == 0) return 0f;
			if (time <= list [0].time) return list [0].value;
			if (time >= list [list.Count - 1].time) return list [list.Count - 1].value;
			int i = list.FindIndex (k => k.time > time);
			Keyframe a = list [i - 1], b = list [i];
			if (float.IsInfinity (a.outTangent) || float.IsInfinity (b.inTangent)) return a.value;
			float dt = b.time - a.time, t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
			return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
				+ (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
		}

		public static AnimationCurve Linear (float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float s = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve (new Keyframe (timeStart, valueStart, 0f, s), new Keyframe (timeEnd, valueEnd, s, 0f));
		}
		public static AnimationCurve EaseInOut (float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve (new Keyframe (timeStart, valueStart), new Keyframe (timeEnd, valueEnd));
		}
	}
}
