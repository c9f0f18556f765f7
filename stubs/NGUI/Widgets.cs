// Stand-in for NGUI 2.x's widgets, panel and root: UIWidget (color, alpha), UILabel (its text), UISprite
// (sprite name, fill), UITexture (material), UIPanel (alpha, clip rectangle) and UIRoot (the height the UI is
// laid out for, and a scale that fits that height into two world units).
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha { get { return color.a; } set { color.a = value; } }

	/// <summary>Size in the widget's own units (its transform's scale makes it bigger), for layout.</summary>
	internal virtual Vector2 Size { get { return Vector2.one; } }
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text { get { return mText; } set { mText = value ?? ""; } }

	/// <summary>Half a unit per character of the longest line, one unit per line.</summary>
	internal override Vector2 Size {
		get {
			string[] lines = mText.Split ('\n');
			int longest = 1;
			foreach (string line in lines) longest = Mathf.Max (longest, line.Length);
			return new Vector2 (longest * 0.5f, lines.Length);
		}
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	float mFill = 1f;

	/// <summary>How much of the sprite is drawn, 0 to 1.</summary>
	public float fillAmount { get { return mFill; } set { mFill = Mathf.Clamp01 (value); } }
}

public class UITexture : UIWidget
{
	public Material material;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	/// <summary>The visible rectangle of the panel's content: x, y its center, z, w its width and height.</summary>
	public Vector4 clipRange;
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize }

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;

	/// <summary>The height in UI pixels: manualHeight when of fixed size, else the screen's.</summary>
	public int activeHeight { get { return scalingStyle == Scaling.FixedSize ? manualHeight : Mathf.Max (1, Screen.height); } }

	/// <summary>UI pixels per screen pixel.</summary>
	public float pixelSizeAdjustment { get { return (float)activeHeight / Mathf.Max (1, Screen.height); } }

	/// <summary>Scales the root so that activeHeight UI pixels span two world units (the height an
	/// orthographic camera of size 1 shows).</summary>
	void Update ()
	{
		float s = 2f / activeHeight;
		transform.localScale = new Vector3 (s, s, s);
	}
}
