// Stand-in for UnityEngine.Camera and Screen: a perspective or orthographic camera at its transform,
// mapping screen pixels to world rays and points and back.
using System.Linq;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 unless the host assigns them, unlike Unity, where these report the
		/// current window or display size and cannot be set.
		/// </summary>
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
		public static int sleepTimeout { get; set; }
	}
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public int cullingMask { get; set; } = -1;
		public float depth { get; set; }
		public Color backgroundColor { get; set; }
		public Rect rect { get; set; } = new Rect (0, 0, 1, 1);
		public Rect pixelRect { get { return new Rect (rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
		public float pixelWidth { get { return pixelRect.width; } }
		public float pixelHeight { get { return pixelRect.height; } }
		public float aspect { get { return pixelWidth / pixelHeight; } }

		public static Camera main {
			get {
				return Engine.AllObjects ().Where (g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select (g => g.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		/// <summary>Screen point to the camera's view: x, y in -1..1 across its pixel rect.</summary>
		Vector2 Ndc (Vector3 p)
		{
			Rect r = pixelRect;
			return new Vector2 ((p.x - r.x) / r.width * 2f - 1f, (p.y - r.y) / r.height * 2f - 1f);
		}
		Vector2 HalfExtent (float distance)
		{
			float h = orthographic ? orthographicSize : distance * Mathf.Tan (fieldOfView * Mathf.Deg2Rad / 2f);
			return new Vector2 (h * aspect, h);
		}

		public Ray ScreenPointToRay (Vector3 p)
		{
			// Both rays start on the camera's own plane (its position, or local z of zero when
			// orthographic), while Unity starts them on the near clip plane; the direction points
			// the same way.
			Vector2 n = Ndc (p);
			if (orthographic) {
				Vector2 e = HalfExtent (1f);
				return new Ray (transform.TransformPoint (new Vector3 (n.x * e.x / Sc.x, n.y * e.y / Sc.y, 0f)), transform.forward);
			}
			Vector2 f = HalfExtent (1f);
			return new Ray (transform.position, transform.TransformDirection (new Vector3 (n.x * f.x, n.y * f.y, 1f)));
		}
		Vector3 Sc { get { Vector3 s = transform.lossyScale; return new Vector3 (s.x == 0 ? 1 : s.x, s.y == 0 ? 1 : s.y, 1); } }

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			Vector2 n = Ndc (p);
			Vector2 e = HalfExtent (p.z);
			Vector3 offset = transform.rotation * new Vector3 (n.x * e.x, n.y * e.y, p.z);
			return transform.position + offset;
		}
		public Vector3 WorldToScreenPoint (Vector3 w)
		{
			Vector3 local = Quaternion.Inverse (transform.rotation) * (w - transform.position);
			Vector2 e = HalfExtent (local.z);
			Rect r = pixelRect;
			float nx = e.x == 0 ? 0 : local.x / e.x, ny = e.y == 0 ? 0 : local.y / e.y;
			return new Vector3 (r.x + (nx + 1f) / 2f * r.width, r.y + (ny + 1f) / 2f * r.height, local.z);
		}
		public Vector3 ScreenToViewportPoint (Vector3 p) { Rect r = pixelRect; return new Vector3 ((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
		public Vector3 ViewportToScreenPoint (Vector3 p) { Rect r = pixelRect; return new Vector3 (r.x + p.x * r.width, r.y + p.y * r.height, p.z); }
		public Vector3 WorldToViewportPoint (Vector3 w) { return ScreenToViewportPoint (WorldToScreenPoint (w)); }
		public Vector3 ViewportToWorldPoint (Vector3 p) { return ScreenToWorldPoint (ViewportToScreenPoint (p)); }
	}
}
