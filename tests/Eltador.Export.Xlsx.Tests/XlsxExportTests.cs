/*
 * Builds workbook models and exports them through the IXlsxExporter resolved from the
 * application's container. The output is read back with ClosedXML to check document properties, a
 * theme colour, column width, row height, text, numbers, styles, a number format and a picture. It
 * also checks how column and row values fill cells around explicit cells. Finally, an export
 * started with an already cancelled token must end cancelled and leave no file.
 */
using Autofac;
using ClosedXML.Excel;
using Eltador.App;
using Eltador.Export.Xlsx;
using SkiaSharp;
using Xunit;

namespace Eltador.Export.Xlsx.Tests;

public class XlsxExportTests
{
    /// <summary>
    /// Alpha comes first: opaque red and opaque blue, matched against XLColor.FromArgb with the
    /// same four numbers in AssertReport.
    /// </summary>
    private static readonly XlsxColor Red = new(255, 255, 0, 0);
    private static readonly XlsxColor Blue = new(255, 0, 0, 255);

    /// <summary>
    /// Green PNG of the given size used as picture data.
    /// </summary>
    private static byte[] Png(int width, int height)
    {
        using var bitmap = new SKBitmap(width, height);
        bitmap.Erase(SKColors.Green);
        using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    /// <summary>
    /// Builds a new model on each call, so the file export and the stream export each get their
    /// own.
    /// </summary>
    private static XlsxWorkbook Report() => new()
    {
        Title = "Energy report",
        Author = "Eltador",
        Created = new DateTime(2024, 5, 1, 8, 0, 0),
        Theme = new XlsxTheme { Accent1 = Red },
        Worksheets =
        {
            new XlsxWorksheet
            {
                Name = "Rooms",
                Columns = { new XlsxColumn { Index = 2, Width = 30 } },
                Rows = { new XlsxRow { Index = 1, Height = 40 } },
                Cells =
                {
                    new XlsxCell
                    {
                        // Row and Column are 1-based; AssertReport reads this cell back as
                        // sheet.Cell(1, 1), which is A1.
                        Row = 1, Column = 1, Value = "Room",
                        Style = new XlsxStyle
                        {
                            Alignment = new XlsxAlignment { Horizontal = XlsxHorizontalAlignment.Center, WrapText = true },
                            Font = new XlsxFont { FontWeight = XlsxFontWeight.Bold, FontColor = Blue, FontSize = 14 },
                            Border = new XlsxBorder { BottomStyle = XlsxBorderStyle.Thick, BottomThemeColor = XlsxThemeColor.Accent1 },
                            Fill = new XlsxFill { BackgroundColor = Red },
                        },
                    },
                    new XlsxCell { Row = 2, Column = 2, Value = 12.5, Style = new XlsxStyle { NumberFormat = "0.00" } },
                },
                Pictures = { new XlsxPicture { Data = Png(20, 10), Name = "Plan", Row = 3, Column = 2, Width = 40, Height = 20 } },
            },
        },
    };

    /// <summary>
    /// Checks every part of Report() in the read-back workbook, whether it came from a file or a
    /// stream.
    /// </summary>
    private static void AssertReport(XLWorkbook workbook)
    {
        Assert.Equal("Energy report", workbook.Properties.Title);
        Assert.Equal("Eltador", workbook.Properties.Author);
        Assert.Equal(XLColor.FromArgb(255, 255, 0, 0), workbook.Theme.Accent1);

        var sheet = workbook.Worksheet("Rooms");
        Assert.Equal(30, sheet.Column(2).Width);
        Assert.Equal(40, sheet.Row(1).Height);

        var a1 = sheet.Cell(1, 1);
        Assert.Equal("Room", a1.GetText());
        Assert.Equal(XLAlignmentHorizontalValues.Center, a1.Style.Alignment.Horizontal);
        Assert.True(a1.Style.Alignment.WrapText);
        Assert.True(a1.Style.Font.Bold);
        Assert.Equal(14, a1.Style.Font.FontSize);
        Assert.Equal(XLColor.FromArgb(255, 0, 0, 255), a1.Style.Font.FontColor);
        Assert.Equal(XLBorderStyleValues.Thick, a1.Style.Border.BottomBorder);
        // The border colour must stay a reference to theme Accent1, not the red that Accent1 is
        // set to.
        Assert.Equal(XLColor.FromTheme(XLThemeColor.Accent1), a1.Style.Border.BottomBorderColor);
        Assert.Equal(XLColor.FromArgb(255, 255, 0, 0), a1.Style.Fill.BackgroundColor);

        var b2 = sheet.Cell(2, 2);
        Assert.Equal(12.5, b2.GetDouble());
        // The "0.00" format shows 12.5 as "12.50", which proves the format was written and not
        // only the value.
        Assert.Equal("12.50", b2.GetFormattedString());

        var picture = Assert.Single(sheet.Pictures);
        Assert.Equal("Plan", picture.Name);
        Assert.Equal(sheet.Cell(3, 2).Address, picture.TopLeftCell.Address);
        // The picture must keep the 40 by 20 size set on it, not the PNG's own 20 by 10, and be
        // anchored at B3.
        Assert.Equal((40, 20), (picture.Width, picture.Height));
    }

    [Fact]
    public void A_workbook_from_the_container_exporter_is_written_to_a_file_and_to_a_stream()
    {
        using var container = Program.BuildContainer();
        var exporter = container.Resolve<IXlsxExporter>();
        var path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.xlsx");
        try
        {
            exporter.Export(Report(), path);
            using (var workbook = new XLWorkbook(path))
                AssertReport(workbook);
        }
        finally
        {
            File.Delete(path);
        }

        using var stream = new MemoryStream();
        exporter.Export(Report(), stream);
        // The stream is rewound after the export so ClosedXML reads it from the start.
        stream.Position = 0;
        using (var workbook = new XLWorkbook(stream))
            AssertReport(workbook);
    }

    [Fact]
    public void Column_and_row_values_fill_their_cells_and_give_way_to_rows_and_cells()
    {
        using var container = Program.BuildContainer();
        var sheet = new XlsxWorksheet
        {
            Name = "Values",
            Columns = { new XlsxColumn { Index = 1, Value = "column" } },
            Rows = { new XlsxRow { Index = 2, Value = "row" } },
            Cells = { new XlsxCell { Row = 3, Column = 3, Value = "cell" }, new XlsxCell { Row = 2, Column = 2, Value = 7 } },
        };
        using var stream = new MemoryStream();
        container.Resolve<IXlsxExporter>().Export(new XlsxWorkbook { Worksheets = { sheet } }, stream);

        stream.Position = 0;
        using var workbook = new XLWorkbook(stream);
        var values = workbook.Worksheet("Values");
        // Values fill the used range, three rows by three columns up to C3. The column value fills
        // column A and the row value fills row 2. Where they meet, the row value wins (A2 is
        // "row"), and an explicit cell wins over both (B2 is 7).
        Assert.Equal(["column", "row", "column"], new[] { 1, 2, 3 }.Select(r => values.Cell(r, 1).GetText()));
        Assert.Equal("row", values.Cell(2, 3).GetText());
        Assert.Equal(7, values.Cell(2, 2).GetDouble());
        Assert.Equal("cell", values.Cell(3, 3).GetText());
        // Row 4 lies outside the used range, so A4 stays empty.
        Assert.True(values.Cell(4, 1).IsEmpty());
    }

    [Fact]
    public void A_cancelled_export_does_not_start()
    {
        using var container = Program.BuildContainer();
        var path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.xlsx");

        var export = container.Resolve<IXlsxExporter>().ExportAsync(Report(), path, new CancellationToken(true));
        // The task is polled for up to ten seconds rather than awaited, because awaiting a
        // cancelled task would throw.
        Assert.True(SpinWait.SpinUntil(() => export.IsCompleted, TimeSpan.FromSeconds(10)));
        Assert.True(export.IsCanceled);
        Assert.False(File.Exists(path));
    }
}
