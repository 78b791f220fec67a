/*
 * Models a cell fill as a pattern plus optional background and pattern colours, each either
 * explicit or from the theme.
 */
namespace Eltador.Export.Xlsx;

/// <summary>A fill; an explicit colour wins over a theme colour</summary>
public class XlsxFill
{
	public XlsxColor? BackgroundColor { get; set; }

	public XlsxThemeColor? BackgroundThemeColor { get; set; }

	public XlsxFillPattern PatternType { get; set; }

	public XlsxColor? PatternColor { get; set; }

	public XlsxThemeColor? PatternThemeColor { get; set; }
}

public enum XlsxFillPattern
{
	/// <summary>
	/// None, the default, leaves a new fill without a pattern.
	/// </summary>
	None,
	Solid,
	DarkDown,
	DarkGray,
	DarkGrid,
	DarkHorizontal,
	DarkTrellis,
	DarkUp,
	DarkVertical,
	Gray0625,
	Gray125,
	LightDown,
	LightGray,
	LightGrid,
	LightHorizontal,
	LightTrellis,
	LightUp,
	LightVertical,
	MediumGray
}
