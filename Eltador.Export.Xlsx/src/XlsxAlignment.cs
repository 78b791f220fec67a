/*
 * A plain settable model of a cell's alignment, with enums for horizontal placement, vertical
 * placement and reading order; a new instance starts at each enum's first member, zero or false.
 */
namespace Eltador.Export.Xlsx;

/// <summary>The alignment of a cell's content</summary>
public class XlsxAlignment
{
	public XlsxHorizontalAlignment Horizontal { get; set; }

	public XlsxVerticalAlignment Vertical { get; set; }

	public XlsxReadingOrder ReadingOrder { get; set; }

	/// <summary>
	/// Indent and RelativeIndent are plain ints with no range check here.
	/// </summary>
	public int Indent { get; set; }

	public int RelativeIndent { get; set; }

	/// <summary>Text rotation in degrees</summary>
	public int Rotation { get; set; }

	public bool WrapText { get; set; }

	public bool ShrinkToFit { get; set; }

	public bool JustifyLastLine { get; set; }

	public bool TopToBottom { get; set; }
}

public enum XlsxHorizontalAlignment
{
	General,
	Center,
	CenterContinuous,
	Distributed,
	Fill,
	Justify,
	Left,
	Right
}

public enum XlsxVerticalAlignment
{
	Bottom,
	Center,
	Justify,
	Distributed,
	Top
}

public enum XlsxReadingOrder
{
	ContextDependent,
	LeftToRight,
	RightToLeft
}
