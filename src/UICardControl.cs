using UnityEngine;

public class UICardControl : MonoBehaviour
{
	UILabel l_symbol;
	UILabel l_index;

	UISprite s_color;

	void Awake()
	{
		// Children are found by exact object names, so renaming "Symbol", "Index" or "Color"
		// leaves these fields null.
		UILabel[] labels = GetComponentsInChildren<UILabel> ();

		foreach (UILabel l in labels)
		{
			if (l.name == "Symbol")l_symbol = l;
			else if (l.name == "Index") l_index = l;
		}

		UISprite[] sprites = GetComponentsInChildren<UISprite> ();

		foreach (UISprite s in sprites)
		{
			if (s.name == "Color")s_color = s;
		}
	}

	// Initialize the card with the SYMBOL, the INDEX and the COLOR.
	public void Init(string s, string i, Color c)
	{
		SetSymbol (s);
		SetIndex (i);
		SetSpriteColor (c);
	}

	// Sets the SYMBOL
	void SetSymbol(string s)
	{
		l_symbol.text = s;
	}

	// Sets the INDEX
	void SetIndex(string i)
	{
		l_index.text = i;
	}

	// Sets the COLOR
	void SetSpriteColor(Color c)
	{
		s_color.color = c;
	}
}
