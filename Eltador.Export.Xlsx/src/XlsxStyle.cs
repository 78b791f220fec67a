namespace Eltador.Export.Xlsx;

/// <summary>A style; a part left null keeps the inherited one</summary>
public class XlsxStyle
{
	public XlsxAlignment? Alignment { get; set; }

	public XlsxFont? Font { get; set; }

	public XlsxBorder? Border { get; set; }

	public XlsxFill? Fill { get; set; }

	/// <summary>A custom number format code, for example "0.00"</summary>
	public string? NumberFormat { get; set; }
}
