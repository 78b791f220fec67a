namespace Eltador.Export.Xlsx;

/// <summary>A colour of the workbook's theme</summary>
public enum XlsxThemeColor
{
	Text1,
	Text2,
	Background1,
	Background2,
	Accent1,
	Accent2,
	Accent3,
	Accent4,
	Accent5,
	Accent6,
	Hyperlink,
	FollowedHyperlink
}
