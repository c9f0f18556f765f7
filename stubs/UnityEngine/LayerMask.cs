// Stand-in for UnityEngine.LayerMask: a bit mask of layers (a layer is bit 1 << layer of the mask that
// Physics.Raycast takes), and the project's layer names: Unity's built-in ones plus those the host
// registers for the project's own layers.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct LayerMask
	{
		static readonly Dictionary<int, string> names = new Dictionary<int, string> {
			{ 0, "Default" }, { 1, "TransparentFX" }, { 2, "Ignore Raycast" }, { 4, "Water" }, { 5, "UI" }
		};

		int mask;
		public int value { get { return mask; } set { mask = value; } }

		public static implicit operator int (LayerMask m) { return m.mask; }
		public static implicit operator LayerMask (int i) { return new LayerMask { mask = i }; }

		/// <summary>Host: names a layer (0..31) as the project's Tag Manager does.</summary>
		public static void Register (string layerName, int layer) { names [layer] = layerName; }

		public static int NameToLayer (string layerName)
		{
			foreach (var n in names) if (n.Value == layerName) return n.Key;
			return -1;
		}
	}
}
