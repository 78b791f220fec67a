/*
 * Holds an optional override for each of the twelve theme colours named by XlsxThemeColor, one
 * property per member in the same order.
 */
namespace Eltador.Export.Xlsx;

/// <summary>The theme colours; a colour left null keeps the default</summary>
public class XlsxTheme
{
	/// <summary>
	/// Each colour is an ARGB XlsxColor.
	/// </summary>
	public XlsxColor? Text1 { get; set; }

	public XlsxColor? Text2 { get; set; }

	public XlsxColor? Background1 { get; set; }

	public XlsxColor? Background2 { get; set; }

	public XlsxColor? Accent1 { get; set; }

	public XlsxColor? Accent2 { get; set; }

	public XlsxColor? Accent3 { get; set; }

	public XlsxColor? Accent4 { get; set; }

	public XlsxColor? Accent5 { get; set; }

	public XlsxColor? Accent6 { get; set; }

	public XlsxColor? Hyperlink { get; set; }

	public XlsxColor? FollowedHyperlink { get; set; }
}
