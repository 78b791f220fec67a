/*
 * Describes a border side by side: outside, inside, left, right, top, bottom and diagonal each
 * take a style plus an optional explicit or theme colour. Two flags mark the diagonal directions.
 */
namespace Eltador.Export.Xlsx;

/// <summary>A border; a side with style None is left as inherited</summary>
public class XlsxBorder
{
	public XlsxBorderStyle OutsideStyle { get; set; }

	/// <summary>
	/// Each colour is nullable, so a side can have a style with no colour set.
	/// </summary>
	public XlsxColor? OutsideColor { get; set; }

	public XlsxThemeColor? OutsideThemeColor { get; set; }

	public XlsxBorderStyle InsideStyle { get; set; }

	public XlsxColor? InsideColor { get; set; }

	public XlsxThemeColor? InsideThemeColor { get; set; }

	public XlsxBorderStyle LeftStyle { get; set; }

	public XlsxColor? LeftColor { get; set; }

	public XlsxThemeColor? LeftThemeColor { get; set; }

	public XlsxBorderStyle RightStyle { get; set; }

	public XlsxColor? RightColor { get; set; }

	public XlsxThemeColor? RightThemeColor { get; set; }

	public XlsxBorderStyle TopStyle { get; set; }

	public XlsxColor? TopColor { get; set; }

	public XlsxThemeColor? TopThemeColor { get; set; }

	public XlsxBorderStyle BottomStyle { get; set; }

	public XlsxColor? BottomColor { get; set; }

	public XlsxThemeColor? BottomThemeColor { get; set; }

	public XlsxBorderStyle DiagonalStyle { get; set; }

	public XlsxColor? DiagonalColor { get; set; }

	public XlsxThemeColor? DiagonalThemeColor { get; set; }

	public bool DiagonalUp { get; set; }

	public bool DiagonalDown { get; set; }
}

public enum XlsxBorderStyle
{
	/// <summary>
	/// None is the default value, so a new border leaves every side inherited until a style is set.
	/// </summary>
	None,
	Thin,
	Medium,
	Dashed,
	Dotted,
	Thick,
	Double,
	Hair,
	MediumDashed,
	DashDot,
	MediumDashDot,
	DashDotDot,
	MediumDashDotDot,
	SlantDashDot
}
