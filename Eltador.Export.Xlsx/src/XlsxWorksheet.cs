namespace Eltador.Export.Xlsx;

/// <summary>A worksheet: its name, style, columns, rows, cells and pictures</summary>
public class XlsxWorksheet
{
	/// <summary>The sheet name, unique within the workbook</summary>
	public string Name { get; set; } = string.Empty;

	public XlsxStyle? Style { get; set; }

	public IList<XlsxColumn> Columns { get; set; } = new List<XlsxColumn>();

	public IList<XlsxRow> Rows { get; set; } = new List<XlsxRow>();

	public IList<XlsxCell> Cells { get; set; } = new List<XlsxCell>();

	public IList<XlsxPicture> Pictures { get; set; } = new List<XlsxPicture>();
}
