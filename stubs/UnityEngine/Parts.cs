// Stand-in for UnityEngine's rendering and text types: renderers, materials, textures, shaders and
// GUIText hold what the scripts set on them; nothing is drawn.
namespace UnityEngine
{
	/// <summary>material is this renderer's own copy of the shared material, made on first use (as in Unity);
	/// primitives share one default material.</summary>
	public class Renderer : Component
	{
		internal static readonly Material DefaultMaterial = new Material (Shader.Find ("Diffuse")) { name = "Default-Diffuse" };
		Material mShared;
		bool mOwn;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get { return mShared; } set { mShared = value; mOwn = false; } }
		public Material material {
			get {
				if (mShared != null && !mOwn) { mShared = new Material (mShared) { name = mShared.name + " (Instance)" }; mOwn = true; }
				return mShared;
			}
			set { mShared = value; mOwn = true; }
		}
	}
	public class MeshRenderer : Renderer { }
	public class MeshFilter : Component { }
	public class GUIText : Behaviour { public string text { get; set; } = ""; }
	public class Texture : Object { public int width { get; set; } public int height { get; set; } }
	public class Shader : Object { public static Shader Find (string name) { return new Shader { name = name }; } }
	public class Material : Object
	{
		public Material (Shader shader) { this.shader = shader; }
		public Material (Material source) { shader = source.shader; color = source.color; mainTexture = source.mainTexture; mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale; }
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
	}
}
