namespace Eltador.Export.Xlsx;

/// <summary>A cell, by its 1-based row and column</summary>
public class XlsxCell
{
	public int Row { get; set; }

	public int Column { get; set; }

	public object? Value { get; set; }

	public XlsxStyle? Style { get; set; }
}
