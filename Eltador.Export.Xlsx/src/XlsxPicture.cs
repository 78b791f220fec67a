namespace Eltador.Export.Xlsx;

/// <summary>
/// A picture. It is anchored to the cell at Row and Column (offset by Left and Top) when both are
/// given, otherwise Left and Top place it on the sheet.
/// </summary>
public class XlsxPicture
{
	/// <summary>The image file's bytes, for example a PNG</summary>
	public byte[] Data { get; set; } = [];

	public string Name { get; set; } = string.Empty;

	public XlsxPicturePlacement Placement { get; set; }

	public int? Row { get; set; }

	public int? Column { get; set; }

	public int? Left { get; set; }

	public int? Top { get; set; }

	public int? Width { get; set; }

	public int? Height { get; set; }
}

public enum XlsxPicturePlacement
{
	MoveAndSize,
	Move,
	FreeFloating
}
