namespace Eltador.Export.Xlsx;

/// <summary>A column, by its 1-based index</summary>
public class XlsxColumn
{
	public int Index { get; set; }

	public double? Width { get; set; }

	public object? Value { get; set; }

	public XlsxStyle? Style { get; set; }
}
