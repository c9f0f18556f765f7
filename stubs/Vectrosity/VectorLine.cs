// Stand-in for Vectrosity's VectorLine: a named 3D line over a Vector3 array (the caller's array is kept,
// as Vectrosity does). Draw3D builds or updates a GameObject named after the line that carries the
// material and the points as drawn; nothing is rendered.
using UnityEngine;

namespace Vectrosity
{
	public class VectorLine
	{
		public string name;
		public Vector3[] points3;
		public Material material;
		public float lineWidth;
		public float textureScale = 1f;
		public float textureOffset;
		GameObject vectorObject;

		public VectorLine (string name, Vector3[] points, Material material, float width)
		{
			this.name = name;
			points3 = points;
			this.material = material;
			lineWidth = width;
		}

		public GameObject gameObject { get { return vectorObject; } }

		/// <summary>Draws the line in world space: its object holds a copy of the points as they are now.</summary>
		public void Draw3D ()
		{
			if (vectorObject == null) {
				vectorObject = new GameObject (name);
				vectorObject.AddComponent<MeshRenderer> ();
				vectorObject.AddComponent<VectorObject3D> ().vectorLine = this;
			}
			vectorObject.GetComponent<MeshRenderer> ().material = material;
			vectorObject.GetComponent<VectorObject3D> ().drawnPoints = (Vector3[])points3.Clone ();
		}

		/// <summary>How often the texture repeats along the line, and where it starts.</summary>
		public void SetTextureScale (float textureScale, float offset)
		{
			this.textureScale = textureScale;
			textureOffset = offset;
		}

		/// <summary>Destroys the line's object and clears the reference.</summary>
		public static void Destroy (ref VectorLine line)
		{
			if (line == null) return;
			if (line.vectorObject != null) Object.Destroy (line.vectorObject);
			line.vectorObject = null;
			line = null;
		}
	}

	/// <summary>The part on a drawn line's object: its line and the points of the last Draw3D.</summary>
	public class VectorObject3D : Component
	{
		public VectorLine vectorLine;
		public Vector3[] drawnPoints;
	}
}
