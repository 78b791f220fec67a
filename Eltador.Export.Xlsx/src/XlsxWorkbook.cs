/*
 * A plain settable model of a whole workbook: string document properties, creation and change
 * times, an optional theme and default style, and the worksheets in order.
 */
namespace Eltador.Export.Xlsx;

/// <summary>A workbook: document properties, theme, style and worksheets</summary>
public class XlsxWorkbook
{
	public string Title { get; set; } = string.Empty;

	public string Category { get; set; } = string.Empty;

	public string Author { get; set; } = string.Empty;

	public string Subject { get; set; } = string.Empty;

	public string Comments { get; set; } = string.Empty;

	public string Company { get; set; } = string.Empty;

	public string Manager { get; set; } = string.Empty;

	public string Keywords { get; set; } = string.Empty;

	/// <summary>
	/// Both times default to local time at construction, not UTC, and are read separately, so they
	/// can differ slightly.
	/// </summary>
	public DateTime Created { get; set; } = DateTime.Now;

	public DateTime Modified { get; set; } = DateTime.Now;

	public string LastModifiedBy { get; set; } = string.Empty;

	public XlsxTheme? Theme { get; set; }

	public XlsxStyle? Style { get; set; }

	public IList<XlsxWorksheet> Worksheets { get; set; } = new List<XlsxWorksheet>();
}
