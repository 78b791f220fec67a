namespace Eltador.Export.Xlsx;

/// <summary>A row, by its 1-based index</summary>
public class XlsxRow
{
	public int Index { get; set; }

	public double? Height { get; set; }

	public object? Value { get; set; }

	public XlsxStyle? Style { get; set; }
}
