/*
 * Turns an in-memory XlsxWorkbook description into a ClosedXML workbook and saves it to a file
 * path or a stream. Both save paths go through ExportWorkbook, which copies the document
 * properties, applies the optional theme and workbook style, then builds each worksheet in the
 * order it is enumerated. Each worksheet is filled in a fixed sequence of sheet style, columns,
 * rows, cells and pictures, and each style part is translated field by field through small enum
 * and color converters. The async overloads run the synchronous export on a thread-pool task, and
 * no state is kept between calls, since each call builds and disposes its own workbook.
 */
using System.IO;
using ClosedXML.Excel;

namespace Eltador.Export.Xlsx;

/// <summary>Default Excel exporter</summary>
public class XlsxExporter : IXlsxExporter
{
	/// <inheritdoc />
	public Task ExportAsync(XlsxWorkbook workbook, string filePath, CancellationToken cancellationToken = default)
	{
		// Task.Run checks the token only before the work starts: a token that is already cancelled
		// yields a cancelled task, but once Export is running the token is not observed and the
		// file is written in full.
		return Task.Run(() => Export(workbook, filePath), cancellationToken);
	}

	/// <inheritdoc />
	public Task ExportAsync(XlsxWorkbook workbook, Stream stream, CancellationToken cancellationToken = default)
	{
		// The write happens on another thread, so the caller should leave the stream alone until
		// the returned task completes; the token behaves as in the file overload.
		return Task.Run(() => Export(workbook, stream), cancellationToken);
	}

	/// <inheritdoc />
	public void Export(XlsxWorkbook workbook, string filePath)
	{
		using IXLWorkbook xlWorkbook = ExportWorkbook(workbook);
		// The ClosedXML workbook lives only for this save and is disposed right after, so nothing
		// built by ExportWorkbook survives this call.
		xlWorkbook.SaveAs(filePath);
	}

	/// <inheritdoc />
	public void Export(XlsxWorkbook workbook, Stream stream)
	{
		using IXLWorkbook xlWorkbook = ExportWorkbook(workbook);
		// Only the ClosedXML workbook is disposed by this method; the stream itself is not
		// disposed here.
		xlWorkbook.SaveAs(stream);
	}

	/// <summary>
	/// Builds the whole workbook in memory and hands it to the caller, who must dispose it, as both
	/// Export overloads do with using.
	/// </summary>
	private static IXLWorkbook ExportWorkbook(XlsxWorkbook workbook)
	{
		// The nested initializer assigns into the Properties object the new workbook already has
		// rather than replacing it, and every property is copied as is, null values included.
		var xlWorkbook = new XLWorkbook
		{
			Properties =
			{
				Title = workbook.Title,
				Category = workbook.Category,
				Author = workbook.Author,
				Subject = workbook.Subject,
				Comments = workbook.Comments,
				Company = workbook.Company,
				Manager = workbook.Manager,
				Keywords = workbook.Keywords,
				Created = workbook.Created,
				Modified = workbook.Modified,
				LastModifiedBy = workbook.LastModifiedBy,
			}
		};

		// Theme and workbook style are optional; when either is null the new workbook keeps what
		// ClosedXML gives it by default.
		if (workbook.Theme is {} theme)
		{
			ExportTheme(xlWorkbook.Theme, theme);
		}

		if (workbook.Style is {} style)
		{
			ExportStyle(xlWorkbook.Style, style);
		}

		// Worksheets are added one after another in the order the sequence yields them.
		ExportWorksheets(xlWorkbook, workbook.Worksheets);
		return xlWorkbook;
	}

	private static void ExportWorksheets(XLWorkbook xlWorkbook, IEnumerable<XlsxWorksheet> worksheets)
	{
		foreach (XlsxWorksheet worksheet in worksheets)
		{
			ExportWorksheet(xlWorkbook, worksheet);
		}
	}

	private static void ExportWorksheet(XLWorkbook xlWorkbook, XlsxWorksheet worksheet)
	{
		// The sheet is created first under the given name, and every later step writes into it.
		IXLWorksheet xlWorksheet = xlWorkbook.Worksheets.Add(worksheet.Name);

		// The sheet style goes on before any column, row or cell, so those later styles are laid
		// over it.
		if (worksheet.Style is {} style)
		{
			ExportStyle(xlWorksheet.Style, style);
		}

		// The order matters, because later steps write over earlier ones where they overlap.
		// Column values and styles are applied first, then rows, then single cells. A cell
		// therefore keeps its own value and style over those of its row, and a row's over its
		// column's. Pictures come last so they sit over finished content.
		// A column's cells run down to the last row the sheet uses, a row's to the last column.
		int lastRow = worksheet.Rows.Select(r => r.Index).Concat(worksheet.Cells.Select(c => c.Row)).DefaultIfEmpty(1).Max();
		// Example: rows at 3 and 7 plus cells in rows 2 and 5 give lastRow 7; columns 1 and 4 plus
		// a cell in column 6 give lastColumn 6. With no rows, columns or cells both fall back to
		// 1. Picture positions do not count toward either bound.
		int lastColumn = worksheet.Columns.Select(c => c.Index).Concat(worksheet.Cells.Select(c => c.Column)).DefaultIfEmpty(1).Max();
		ExportColumns(xlWorksheet, worksheet.Columns, lastRow);
		ExportRows(xlWorksheet, worksheet.Rows, lastColumn);
		ExportCells(xlWorksheet, worksheet.Cells);
		ExportPictures(xlWorksheet, worksheet.Pictures);
	}

	private static void ExportColumns(IXLWorksheet xlWorksheet, IEnumerable<XlsxColumn> columns, int lastRow)
	{
		foreach (XlsxColumn column in columns)
		{
			ExportColumn(xlWorksheet, column, lastRow);
		}
	}

	private static void ExportColumn(IXLWorksheet xlWorksheet, XlsxColumn column, int lastRow)
	{
		// Column(index) gives the sheet's column at that one-based index; its width changes only
		// when one is given, otherwise the sheet default stays.
		IXLColumn xlColumn = xlWorksheet.Column(column.Index);

		if (column.Width is {} width)
		{
			xlColumn.Width = width;
		}

		if (column.Value is {} value)
		{
			XLCellValue xlValue = XLCellValue.FromObject(value);
			// Writes one value into rows 1 through lastRow of this column; for column 2 and
			// lastRow 7 that is B1:B7. Cells below lastRow stay empty.
			xlColumn.Cells(1, lastRow).Value = xlValue;
		}

		if (column.Style is {} style)
		{
			// The style goes on the whole column, not only the range filled with the value above.
			ExportStyle(xlColumn.Style, style);
		}
	}

	private static void ExportRows(IXLWorksheet xlWorksheet, IEnumerable<XlsxRow> rows, int lastColumn)
	{
		foreach (XlsxRow row in rows)
		{
			ExportRow(xlWorksheet, row, lastColumn);
		}
	}

	private static void ExportRow(IXLWorksheet xlWorksheet, XlsxRow row, int lastColumn)
	{
		// Height is set only when given, otherwise the row keeps its default height.
		IXLRow xlRow = xlWorksheet.Row(row.Index);

		if (row.Height is {} height)
		{
			xlRow.Height = height;
		}

		if (row.Value is {} value)
		{
			XLCellValue xlValue = XLCellValue.FromObject(value);
			// As for columns: row 4 with lastColumn 6 fills A4:F4, overwriting any column value
			// already written where the two cross.
			xlRow.Cells(1, lastColumn).Value = xlValue;
		}

		if (row.Style is {} style)
		{
			// The style goes on the whole row, so it is laid over column styles where they cross.
			ExportStyle(xlRow.Style, style);
		}
	}

	private static void ExportCells(IXLWorksheet xlWorksheet, IEnumerable<XlsxCell> cells)
	{
		foreach (XlsxCell cell in cells)
		{
			ExportCell(xlWorksheet, cell);
		}
	}

	private static void ExportCell(IXLWorksheet xlWorksheet, XlsxCell cell)
	{
		// A cell's value replaces any row or column value at this position, while its style
		// changes only the parts it gives.
		IXLCell xlCell = xlWorksheet.Cell(cell.Row, cell.Column);

		if (cell.Value is {} value)
		{
			XLCellValue xlValue = XLCellValue.FromObject(value);
			xlCell.SetValue(xlValue);
		}

		if (cell.Style is {} style)
		{
			ExportStyle(xlCell.Style, style);
		}
	}

	/// <summary>
	/// Only the theme colors that are set replace the workbook's starting theme colors; the rest
	/// keep their defaults.
	/// </summary>
	private static void ExportTheme(IXLTheme xlTheme, XlsxTheme theme)
	{
		if (theme.Text1 is {} text1)
		{
			xlTheme.Text1 = ConvertColor(text1);
		}

		if (theme.Text2 is {} text2)
		{
			xlTheme.Text2 = ConvertColor(text2);
		}

		if (theme.Background1 is {} background1)
		{
			xlTheme.Background1 = ConvertColor(background1);
		}

		if (theme.Background2 is {} background2)
		{
			xlTheme.Background2 = ConvertColor(background2);
		}

		if (theme.Accent1 is {} accent1)
		{
			xlTheme.Accent1 = ConvertColor(accent1);
		}

		if (theme.Accent2 is {} accent2)
		{
			xlTheme.Accent2 = ConvertColor(accent2);
		}

		if (theme.Accent3 is {} accent3)
		{
			xlTheme.Accent3 = ConvertColor(accent3);
		}

		if (theme.Accent4 is {} accent4)
		{
			xlTheme.Accent4 = ConvertColor(accent4);
		}

		if (theme.Accent5 is {} accent5)
		{
			xlTheme.Accent5 = ConvertColor(accent5);
		}

		if (theme.Accent6 is {} accent6)
		{
			xlTheme.Accent6 = ConvertColor(accent6);
		}

		if (theme.Hyperlink is {} hyperlink)
		{
			xlTheme.Hyperlink = ConvertColor(hyperlink);
		}

		if (theme.FollowedHyperlink is {} followedHyperlink)
		{
			xlTheme.FollowedHyperlink = ConvertColor(followedHyperlink);
		}
	}

	private static XLColor ConvertColor(XlsxColor color)
	{
		// Alpha comes first, then red, green and blue; an Alpha of 0 gives a fully transparent
		// color.
		return XLColor.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
	}

	private static XLColor ConvertThemeColor(XlsxThemeColor themeColor)
	{
		// Maps each slot to a color that points at the theme instead of a fixed RGB value, so it
		// follows whatever the theme holds. An unknown value gives ARGB 0,0,0,0, which is
		// transparent black.
		return themeColor switch
		{
			XlsxThemeColor.Text1 => XLColor.FromTheme(XLThemeColor.Text1),
			XlsxThemeColor.Text2 => XLColor.FromTheme(XLThemeColor.Text2),
			XlsxThemeColor.Background1 => XLColor.FromTheme(XLThemeColor.Background1),
			XlsxThemeColor.Background2 => XLColor.FromTheme(XLThemeColor.Background2),
			XlsxThemeColor.Accent1 => XLColor.FromTheme(XLThemeColor.Accent1),
			XlsxThemeColor.Accent2 => XLColor.FromTheme(XLThemeColor.Accent2),
			XlsxThemeColor.Accent3 => XLColor.FromTheme(XLThemeColor.Accent3),
			XlsxThemeColor.Accent4 => XLColor.FromTheme(XLThemeColor.Accent4),
			XlsxThemeColor.Accent5 => XLColor.FromTheme(XLThemeColor.Accent5),
			XlsxThemeColor.Accent6 => XLColor.FromTheme(XLThemeColor.Accent6),
			XlsxThemeColor.Hyperlink => XLColor.FromTheme(XLThemeColor.Hyperlink),
			XlsxThemeColor.FollowedHyperlink => XLColor.FromTheme(XLThemeColor.FollowedHyperlink),
			_ => XLColor.FromArgb(0, 0, 0, 0)
		};
	}

	/// <summary>
	/// Each part is applied only when present, so a partial style changes just those parts and
	/// leaves the rest of the target style as it was.
	/// </summary>
	private static void ExportStyle(IXLStyle xlStyle, XlsxStyle style)
	{
		if (style.Alignment is {} alignment)
		{
			ExportAlignment(xlStyle.Alignment, alignment);
		}

		if (style.Font is {} font)
		{
			ExportFont(xlStyle.Font, font);
		}

		if (style.Border is {} border)
		{
			ExportBorder(xlStyle.Border, border);
		}

		if (style.Fill is {} fill)
		{
			ExportFill(xlStyle.Fill, fill);
		}

		if (style.NumberFormat is {} numberFormat)
		{
			// The number format is passed through as a format code string, unchanged.
			xlStyle.NumberFormat.SetFormat(numberFormat);
		}
	}

	private static void ExportAlignment(IXLAlignment xlAlignment, XlsxAlignment alignment)
	{
		// Unlike the other style parts, alignment has no optional fields: all ten settings below
		// are always written, so giving an Alignment sets each of them to the source value,
		// defaults included.
		XLAlignmentHorizontalValues horizontal = ConvertHorizontalAlignment(alignment.Horizontal);
		XLAlignmentVerticalValues vertical = ConvertVerticalAlignment(alignment.Vertical);
		XLAlignmentReadingOrderValues readingOrder = ConvertReadingOrder(alignment.ReadingOrder);

		xlAlignment.SetHorizontal(horizontal);
		xlAlignment.SetVertical(vertical);
		xlAlignment.SetReadingOrder(readingOrder);
		xlAlignment.SetIndent(alignment.Indent);
		xlAlignment.SetRelativeIndent(alignment.RelativeIndent);
		xlAlignment.SetTextRotation(alignment.Rotation);
		xlAlignment.SetWrapText(alignment.WrapText);
		xlAlignment.SetShrinkToFit(alignment.ShrinkToFit);
		xlAlignment.SetJustifyLastLine(alignment.JustifyLastLine);
		xlAlignment.SetTopToBottom(alignment.TopToBottom);
	}

	/// <summary>
	/// Values outside the known set fall back to General; every converter below uses the same kind
	/// of fallback to a default member.
	/// </summary>
	private static XLAlignmentHorizontalValues ConvertHorizontalAlignment(XlsxHorizontalAlignment alignment)
	{
		return alignment switch
		{
			XlsxHorizontalAlignment.General => XLAlignmentHorizontalValues.General,
			XlsxHorizontalAlignment.Center => XLAlignmentHorizontalValues.Center,
			XlsxHorizontalAlignment.CenterContinuous => XLAlignmentHorizontalValues.CenterContinuous,
			XlsxHorizontalAlignment.Distributed => XLAlignmentHorizontalValues.Distributed,
			XlsxHorizontalAlignment.Fill => XLAlignmentHorizontalValues.Fill,
			XlsxHorizontalAlignment.Justify => XLAlignmentHorizontalValues.Justify,
			XlsxHorizontalAlignment.Left => XLAlignmentHorizontalValues.Left,
			XlsxHorizontalAlignment.Right => XLAlignmentHorizontalValues.Right,	
			_ => XLAlignmentHorizontalValues.General
		};		
	}

	private static XLAlignmentVerticalValues ConvertVerticalAlignment(XlsxVerticalAlignment alignment)
	{
		return alignment switch
		{
			XlsxVerticalAlignment.Bottom => XLAlignmentVerticalValues.Bottom,
			XlsxVerticalAlignment.Center => XLAlignmentVerticalValues.Center,
			XlsxVerticalAlignment.Justify => XLAlignmentVerticalValues.Justify,
			XlsxVerticalAlignment.Distributed => XLAlignmentVerticalValues.Distributed,
			XlsxVerticalAlignment.Top => XLAlignmentVerticalValues.Top,
			_ => XLAlignmentVerticalValues.Bottom
		};		
	}

	private static XLAlignmentReadingOrderValues ConvertReadingOrder(XlsxReadingOrder readingOrder)
	{
		return readingOrder switch
		{
			XlsxReadingOrder.ContextDependent => XLAlignmentReadingOrderValues.ContextDependent,
			XlsxReadingOrder.LeftToRight => XLAlignmentReadingOrderValues.LeftToRight,
			XlsxReadingOrder.RightToLeft => XLAlignmentReadingOrderValues.RightToLeft,
			_ => XLAlignmentReadingOrderValues.ContextDependent
		};		
	}

	private static void ExportFont(IXLFont xlFont, XlsxFont font)
	{
		// Name, size and color are optional and stay untouched when null.
		if (font.FontFamily is {} fontFamily)
		{
			xlFont.SetFontName(fontFamily);
		}

		if (font.FontSize is {} fontSize)
		{
			xlFont.SetFontSize(fontSize);
		}

		// An explicit RGB color wins over a theme color when both are set; with neither, the font
		// color is not changed.
		if (font.FontColor is {} fontColor)
		{
			XLColor xlColor = ConvertColor(fontColor);
			xlFont.SetFontColor(xlColor);
		}
		else if (font.FontThemeColor is {} fontThemeColor)
		{
			XLColor xlColor = ConvertThemeColor(fontThemeColor);
			xlFont.SetFontColor(xlColor);
		}

		// Bold and italic become true only for Bold weight and Italic style, and any other value
		// writes false. These six settings are always written, so a Font part also clears bold or
		// italic the target already had.
		bool bold = font.FontWeight == XlsxFontWeight.Bold;
		bool italic = font.FontStyle == XlsxFontStyle.Italic;
		XLFontUnderlineValues underline = ConvertFontUnderline(font.FontUnderline);
		XLFontScheme fontScheme = ConvertFontScheme(font.FontScheme);
		XLFontFamilyNumberingValues fontNumbering = ConvertFontNumbering(font.FontNumbering);
		XLFontVerticalTextAlignmentValues textAlignment = ConvertTextAlignment(font.TextAlignment);

		xlFont.SetBold(bold);
		xlFont.SetItalic(italic);
		xlFont.SetUnderline(underline);
		xlFont.SetFontScheme(fontScheme);
		xlFont.SetFontFamilyNumbering(fontNumbering);
		xlFont.SetVerticalAlignment(textAlignment);
	}

	private static XLFontUnderlineValues ConvertFontUnderline(XlsxFontUnderline underline)
	{
		return underline switch
		{
			XlsxFontUnderline.None => XLFontUnderlineValues.None,
			XlsxFontUnderline.Single => XLFontUnderlineValues.Single,
			XlsxFontUnderline.Double => XLFontUnderlineValues.Double,
			XlsxFontUnderline.SingleAccounting => XLFontUnderlineValues.SingleAccounting,
			XlsxFontUnderline.DoubleAccounting => XLFontUnderlineValues.DoubleAccounting,
			_ => XLFontUnderlineValues.None
		};		
	}

	/// <summary>
	/// None maps to NotApplicable, the only case among these converters where the source and target
	/// member names differ.
	/// </summary>
	private static XLFontFamilyNumberingValues ConvertFontNumbering(XlsxFontNumbering fontNumbering)
	{
		return fontNumbering switch
		{
			XlsxFontNumbering.None => XLFontFamilyNumberingValues.NotApplicable,
			XlsxFontNumbering.Roman => XLFontFamilyNumberingValues.Roman,
			XlsxFontNumbering.Swiss => XLFontFamilyNumberingValues.Swiss,
			XlsxFontNumbering.Modern => XLFontFamilyNumberingValues.Modern,
			XlsxFontNumbering.Script => XLFontFamilyNumberingValues.Script,
			XlsxFontNumbering.Decorative => XLFontFamilyNumberingValues.Decorative,
			_ => XLFontFamilyNumberingValues.NotApplicable
		};
	}

	private static XLFontScheme ConvertFontScheme(XlsxFontScheme fontScheme)
	{
		return fontScheme switch
		{
			XlsxFontScheme.None => XLFontScheme.None,
			XlsxFontScheme.Major => XLFontScheme.Major,
			XlsxFontScheme.Minor => XLFontScheme.Minor,
			_ => XLFontScheme.None
		};
	}

	private static XLFontVerticalTextAlignmentValues ConvertTextAlignment(XlsxTextAlignment textAlignment)
	{
		return textAlignment switch
		{
			XlsxTextAlignment.Baseline => XLFontVerticalTextAlignmentValues.Baseline,
			XlsxTextAlignment.Subscript => XLFontVerticalTextAlignmentValues.Subscript,
			XlsxTextAlignment.Superscript => XLFontVerticalTextAlignmentValues.Superscript,
			_ => XLFontVerticalTextAlignmentValues.Baseline
		};
	}

	private static void ExportBorder(IXLBorder xlBorder, XlsxBorder border)
	{
		// A side is written only when its style is not None, so a None side leaves the target's
		// existing border, and its color is skipped too. RGB color wins over theme color, as for
		// fonts.
		if (border.OutsideStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues outsideStyle = ConvertBorderStyle(border.OutsideStyle);
			xlBorder.SetOutsideBorder(outsideStyle);

			if (border.OutsideColor is {} outsideColor)
			{
				XLColor xlColor = ConvertColor(outsideColor);
				xlBorder.SetOutsideBorderColor(xlColor);
			}
			else if (border.OutsideThemeColor is {} outsideThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(outsideThemeColor);
				xlBorder.SetOutsideBorderColor(xlColor);
			}
		}

		// Inside borders apply between the cells of a column or row range; they come after the
		// outside border so they are laid over it.
		if (border.InsideStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues insideStyle = ConvertBorderStyle(border.InsideStyle);
			xlBorder.SetInsideBorder(insideStyle);

			if (border.InsideColor is {} insideColor)
			{
				XLColor xlColor = ConvertColor(insideColor);
				xlBorder.SetInsideBorderColor(xlColor);
			}
			else if (border.InsideThemeColor is {} insideThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(insideThemeColor);
				xlBorder.SetInsideBorderColor(xlColor);
			}
		}

		// Single sides come after the outside and inside settings, so a side given here replaces
		// what those set for that side.
		if (border.LeftStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues leftStyle = ConvertBorderStyle(border.LeftStyle);
			xlBorder.SetLeftBorder(leftStyle);

			if (border.LeftColor is {} leftColor)
			{
				XLColor xlColor = ConvertColor(leftColor);
				xlBorder.SetLeftBorderColor(xlColor);
			}
			else if (border.LeftThemeColor is {} leftThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(leftThemeColor);
				xlBorder.SetLeftBorderColor(xlColor);
			}
		}

		if (border.RightStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues rightStyle = ConvertBorderStyle(border.RightStyle);
			xlBorder.SetRightBorder(rightStyle);

			if (border.RightColor is {} rightColor)
			{
				XLColor xlColor = ConvertColor(rightColor);
				xlBorder.SetRightBorderColor(xlColor);
			}
			else if (border.RightThemeColor is {} rightThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(rightThemeColor);
				xlBorder.SetRightBorderColor(xlColor);
			}
		}

		if (border.TopStyle !=XlsxBorderStyle.None)
		{
			XLBorderStyleValues topStyle = ConvertBorderStyle(border.TopStyle);
			xlBorder.SetTopBorder(topStyle);

			if (border.TopColor is {} topColor)
			{
				XLColor xlColor = ConvertColor(topColor);
				xlBorder.SetTopBorderColor(xlColor);
			}
			else if (border.TopThemeColor is {} topThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(topThemeColor);
				xlBorder.SetTopBorderColor(xlColor);
			}
		}

		if (border.BottomStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues bottomStyle = ConvertBorderStyle(border.BottomStyle);
			xlBorder.SetBottomBorder(bottomStyle);

			if (border.BottomColor is {} bottomColor)
			{
				XLColor xlColor = ConvertColor(bottomColor);
				xlBorder.SetBottomBorderColor(xlColor);
			}
			else if (border.BottomThemeColor is {} bottomThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(bottomThemeColor);
				xlBorder.SetBottomBorderColor(xlColor);
			}
		}

		if (border.DiagonalStyle != XlsxBorderStyle.None)
		{
			XLBorderStyleValues diagonalStyle = ConvertBorderStyle(border.DiagonalStyle);
			xlBorder.SetDiagonalBorder(diagonalStyle);
			// The up and down flags are written only together with a diagonal style; with
			// DiagonalStyle None they are ignored.
			xlBorder.SetDiagonalUp(border.DiagonalUp);
			xlBorder.SetDiagonalDown(border.DiagonalDown);

			if (border.DiagonalColor is {} diagonalColor)
			{
				XLColor xlColor = ConvertColor(diagonalColor);
				xlBorder.SetDiagonalBorderColor(xlColor);
			}
			else if (border.DiagonalThemeColor is {} diagonalThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(diagonalThemeColor);
				xlBorder.SetDiagonalBorderColor(xlColor);
			}
		}
	}

	private static XLBorderStyleValues ConvertBorderStyle(XlsxBorderStyle style)
	{
		return style switch
		{
			XlsxBorderStyle.None => XLBorderStyleValues.None,
			XlsxBorderStyle.Thin => XLBorderStyleValues.Thin,
			XlsxBorderStyle.Medium => XLBorderStyleValues.Medium,
			XlsxBorderStyle.Dashed => XLBorderStyleValues.Dashed,
			XlsxBorderStyle.Dotted => XLBorderStyleValues.Dotted,
			XlsxBorderStyle.Thick => XLBorderStyleValues.Thick,
			XlsxBorderStyle.Double => XLBorderStyleValues.Double,
			XlsxBorderStyle.Hair => XLBorderStyleValues.Hair,
			XlsxBorderStyle.MediumDashed => XLBorderStyleValues.MediumDashed,
			XlsxBorderStyle.DashDot => XLBorderStyleValues.DashDot,
			XlsxBorderStyle.MediumDashDot => XLBorderStyleValues.MediumDashDot,
			XlsxBorderStyle.DashDotDot => XLBorderStyleValues.DashDotDot,
			XlsxBorderStyle.MediumDashDotDot => XLBorderStyleValues.MediumDashDotDot,
			XlsxBorderStyle.SlantDashDot => XLBorderStyleValues.SlantDashDot,
			_ => XLBorderStyleValues.None
		};
	}

	private static void ExportFill(IXLFill xlFill, XlsxFill fill)
	{
		// RGB background first, theme color otherwise; with neither, the background is left as it
		// was.
		if (fill.BackgroundColor is {} backgroundColor)
		{
			XLColor xlColor = ConvertColor(backgroundColor);
			xlFill.SetBackgroundColor(xlColor);
		}
		else if (fill.BackgroundThemeColor is {} backgroundThemeColor)
		{
			XLColor xlColor = ConvertThemeColor(backgroundThemeColor);
			xlFill.SetBackgroundColor(xlColor);
		}

		// Pattern type and pattern color are written only when the pattern is not None, so None
		// keeps the current pattern rather than clearing it.
		if (fill.PatternType != XlsxFillPattern.None)
		{
			XLFillPatternValues patternValues = ConvertFillPattern(fill.PatternType);
			xlFill.SetPatternType(patternValues);

			if (fill.PatternColor is {} patternColor)
			{
				XLColor xlColor = ConvertColor(patternColor);
				xlFill.SetPatternColor(xlColor);
			}
			else if (fill.PatternThemeColor is {} patternThemeColor)
			{
				XLColor xlColor = ConvertThemeColor(patternThemeColor);
				xlFill.SetPatternColor(xlColor);
			}
		}
	}

	private static XLFillPatternValues ConvertFillPattern(XlsxFillPattern pattern)
	{
		return pattern switch
		{
			XlsxFillPattern.None => XLFillPatternValues.None,
			XlsxFillPattern.Solid => XLFillPatternValues.Solid,
			XlsxFillPattern.DarkDown => XLFillPatternValues.DarkDown,
			XlsxFillPattern.DarkGray => XLFillPatternValues.DarkGray,
			XlsxFillPattern.DarkGrid => XLFillPatternValues.DarkGrid,
			XlsxFillPattern.DarkHorizontal => XLFillPatternValues.DarkHorizontal,
			XlsxFillPattern.DarkTrellis => XLFillPatternValues.DarkTrellis,
			XlsxFillPattern.DarkUp => XLFillPatternValues.DarkUp,
			XlsxFillPattern.DarkVertical => XLFillPatternValues.DarkVertical,
			XlsxFillPattern.Gray0625 => XLFillPatternValues.Gray0625,
			XlsxFillPattern.Gray125 => XLFillPatternValues.Gray125,
			XlsxFillPattern.LightDown => XLFillPatternValues.LightDown,
			XlsxFillPattern.LightGray => XLFillPatternValues.LightGray,
			XlsxFillPattern.LightGrid => XLFillPatternValues.LightGrid,
			XlsxFillPattern.LightHorizontal => XLFillPatternValues.LightHorizontal,
			XlsxFillPattern.LightTrellis => XLFillPatternValues.LightTrellis,
			XlsxFillPattern.LightUp => XLFillPatternValues.LightUp,
			XlsxFillPattern.LightVertical => XLFillPatternValues.LightVertical,
			XlsxFillPattern.MediumGray => XLFillPatternValues.MediumGray,
			_ => XLFillPatternValues.None
		};		
	}

	private static void ExportPictures(IXLWorksheet xlWorksheet, IEnumerable<XlsxPicture> pictures)
	{
		foreach (XlsxPicture picture in pictures)
		{
			ExportPicture(xlWorksheet, picture);
		}
	}

	private static void ExportPicture(IXLWorksheet xlWorksheet, XlsxPicture picture)
	{
		// The stream wraps picture.Data and is disposed when this method returns.
		using var stream = new MemoryStream(picture.Data);
		ClosedXML.Excel.Drawings.IXLPicture xlPicture = xlWorksheet.Pictures.Add(stream, picture.Name);
		ClosedXML.Excel.Drawings.XLPicturePlacement xlPlacement = ConvertPicturePlacement(picture.Placement);
		// Placement decides how the picture follows later changes to the cells under it; unknown
		// values fall back to MoveAndSize.
		xlPicture.WithPlacement(xlPlacement);

		// Anchoring to a cell needs both Row and Column; with only one of them the picture falls
		// through to absolute Left and Top. Inside a cell, offsets are used only when Left and Top
		// are both set, so a lone Left or Top is ignored there.
		if (picture.Row is {} row && picture.Column is {} column)
		{
			IXLCell cell = xlWorksheet.Cell(row, column);
			if (picture.Left is {} left && picture.Top is {} top)
			{
				xlPicture.MoveTo(cell, left, top);
			}
			else
			{
				xlPicture.MoveTo(cell);
			}
		}
		else
		{
			// Without a cell anchor, Left and Top are set one at a time, so either may be given
			// alone.
			if (picture.Left is {} left)
			{
				xlPicture.Left = left;
			}

			if (picture.Top is {} top)
			{
				xlPicture.Top = top;
			}
		}

		// Size is applied after position and only when given; otherwise the picture keeps the size
		// ClosedXML gave it on Add.
		if (picture.Width is {} width)
		{
			xlPicture.Width = width;
		}

		if (picture.Height is {} height)
		{
			xlPicture.Height = height;
		}
	}

	private static ClosedXML.Excel.Drawings.XLPicturePlacement ConvertPicturePlacement(XlsxPicturePlacement placement)
	{
		return placement switch
		{
			XlsxPicturePlacement.MoveAndSize => ClosedXML.Excel.Drawings.XLPicturePlacement.MoveAndSize,
			XlsxPicturePlacement.Move => ClosedXML.Excel.Drawings.XLPicturePlacement.Move,
			XlsxPicturePlacement.FreeFloating => ClosedXML.Excel.Drawings.XLPicturePlacement.FreeFloating,
			_ => ClosedXML.Excel.Drawings.XLPicturePlacement.MoveAndSize
		};
	}
}
