/*
 * Text drawing options: flag enums for decorations and font styles that combine bitwise, and plain
 * enums for effect and alignment.
 */
namespace HTMLEngine.Core
{
	[System.Flags]
	internal enum DrawTextDeco
	{
		None = 0,
		Underline = 1,
		Strike = 2,
	}

	public enum DrawTextEffect
	{
		None,
		Shadow,
		Outline,
	}

	[System.Flags]
	internal enum FontStyle
	{
		Normal = 0,
		Bold = 1,
		Italic = 2,
		Underline = 4,
		Strike = 8,
	}

	internal enum TextAlign
	{
		Left,
		Right,
		Center,
		Justify,
	}

	internal enum VertAlign
	{
		Top,
		Middle,
		Bottom,
	}
}
