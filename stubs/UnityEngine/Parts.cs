// Stand-in for UnityEngine's rendering and text types: renderers, materials, textures, shaders and
// GUIText hold what the scripts set on them; nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component { public bool enabled { get; set; } = true; public Material material { get; set; } public Material sharedMaterial { get { return material; } set { material = value; } } }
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
