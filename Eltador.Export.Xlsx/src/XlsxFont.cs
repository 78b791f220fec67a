/*
 * Models a font: an optional family, size and colour, plus enum settings for weight, style,
 * underline, scheme, numbering and vertical text alignment.
 */
namespace Eltador.Export.Xlsx;

/// <summary>A font; an explicit colour wins over a theme colour</summary>
public class XlsxFont
{
	public string? FontFamily { get; set; }

	public double? FontSize { get; set; }

	public XlsxColor? FontColor { get; set; }

	public XlsxThemeColor? FontThemeColor { get; set; }

	public XlsxFontWeight FontWeight { get; set; }

	public XlsxFontStyle FontStyle { get; set; }

	public XlsxFontUnderline FontUnderline { get; set; }

	public XlsxFontScheme FontScheme { get; set; }

	public XlsxFontNumbering FontNumbering { get; set; }

	public XlsxTextAlignment TextAlignment { get; set; }
}

public enum XlsxFontWeight
{
	/// <summary>
	/// Each enum's first member is the default a new font starts with, e.g. Normal weight and no
	/// underline.
	/// </summary>
	Normal,
	Bold
}

public enum XlsxFontStyle
{
	Normal,
	Italic
}

public enum XlsxFontUnderline
{
	None,
	Single,
	Double,
	SingleAccounting,
	DoubleAccounting
}

public enum XlsxFontScheme
{
	None,
	Major,
	Minor
}

public enum XlsxFontNumbering
{
	None,
	Roman,
	Swiss,
	Modern,
	Script,
	Decorative
}

public enum XlsxTextAlignment
{
	/// <summary>
	/// Baseline, the default, is neither subscript nor superscript.
	/// </summary>
	Baseline,
	Subscript,
	Superscript
}
