/*
 * Exercises PDF export through the document factory resolved from the application's Autofac
 * container. Pages with text, wrapped text, an image, a line, a rounded rectangle and a page
 * number are saved to a file and a stream. The image command is drawn straight onto a Skia canvas,
 * and undecodable images, removed pages and font release on disposal are checked too. Saved files
 * are read back as text with the external pdftotext tool, which must be on the PATH.
 */
using System.Diagnostics;
using Autofac;
using Eltador.App;
using Eltador.Export.Pdf;
using SkiaSharp;
using Xunit;

namespace Eltador.Export.Pdf.Tests;

public class PdfExportTests
{
    /// <summary>
    /// Encodes a solid-colour bitmap of the given size as PNG bytes, the form the image-drawing
    /// calls take.
    /// </summary>
    private static byte[] Png(int width, int height, SKColor color)
    {
        using var bitmap = new SKBitmap(width, height);
        bitmap.Erase(color);
        using var data = bitmap.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    private static string PdfToText(string path)
    {
        // "-" as the output file sends the text to standard output; pdftotext marks page breaks
        // with form feeds, which the first test counts.
        using var process = Process.Start(new ProcessStartInfo("pdftotext", $"-layout \"{path}\" -") { RedirectStandardOutput = true })!;
        // All output is read before WaitForExit so the child cannot block on a full pipe.
        var text = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return text;
    }

    [Fact]
    public void A_document_from_the_container_is_saved_with_its_pages_text_and_page_numbers()
    {
        using var container = Program.BuildContainer();
        var document = container.Resolve<IPdfDocumentFactory>().CreateDocument();
        document.Title = "Energy report";

        var page = document.AddPage();
        var bold = new TextStyle { IsBold = true, FontSize = 16 };
        var title = page.DrawText("Room summary", 0, 0, bold, page.ContentWidth, alignment: TextAlignment.Center);
        var body = page.DrawText(string.Join(" ", Enumerable.Repeat("Heating demand per room.", 20)), 0, title.Height, width: 200, wrap: true);
        // Twenty repetitions in a 200-wide box must wrap, so the body is taller than two lines of
        // a single word.
        Assert.True(body.Height > 2 * page.MeasureText("Heating").Height, "wrapped text takes several lines");
        page.DrawImage(Png(20, 10, SKColors.Red), 0, 200, 100, 50);
        page.DrawLine(0, 300, page.ContentWidth, 300, new LineStyle { Color = "#FF0000" });
        page.DrawRectangle(0, 320, 100, 40, new ShapeStyle { FillColor = "#00FF00" }, borderRadius: 6);
        document.AddPage(showPageNumber: true).DrawText("Second page", 0, 0);

        var path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.pdf");
        try
        {
            document.SaveToFile(path);
            var text = PdfToText(path);
            Assert.Contains("Room summary", text);
            Assert.Contains("Heating demand per room.", text);
            Assert.Contains("Second page", text);
            // Splitting on form feeds must leave exactly two pages that hold text, so the second
            // page was written.
            Assert.Equal(2, text.Split('\f', StringSplitOptions.RemoveEmptyEntries).Count(p => p.Trim().Length > 0));

            using var stream = new MemoryStream();
            document.SaveToStream(stream);
            // A PDF starts with the "%PDF" header, so the first four bytes show the stream holds
            // one.
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(stream.ToArray(), 0, 4));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void An_image_given_both_sizes_keeps_its_aspect_ratio_and_covers_the_box()
    {
        using var surface = new SKBitmap(300, 300);
        using var canvas = new SKCanvas(surface);
        canvas.Clear(SKColors.White);

        // 200x100 into a 100x100 box: it is drawn 200x100.
        new DrawImageCommand(Png(200, 100, SKColors.Red), 0, 0, 100, 100).Execute(canvas);
        canvas.Flush();

        // With both sizes given, the image covers the box: scale max(100/200, 100/100) = 1 keeps
        // it 200x100. Hence (150, 50), right of the box, is red, and (50, 150), below the drawn
        // height, stays white.
        Assert.Equal(SKColors.Red, surface.GetPixel(150, 50));
        Assert.Equal(SKColors.White, surface.GetPixel(50, 150));
    }

    [Fact]
    public void Undecodable_image_bytes_draw_nothing_and_removed_pages_are_left_out()
    {
        using var container = Program.BuildContainer();
        var document = container.Resolve<IPdfDocumentFactory>().CreateDocument();
        var first = document.AddPage();
        first.DrawImage(Png(10, 10, SKColors.Blue), 0, 0, 10, 10);
        // Three bytes decode to no image, so this call must draw nothing and must not stop the
        // save.
        first.DrawImage([1, 2, 3], 0, 20, 10, 10);
        first.DrawText("Kept", 0, 40);
        document.AddPage().DrawText("Removed", 0, 0);
        // The second page is removed by reference; removing index 5, which does not exist, must
        // not throw.
        document.RemovePage(document.Pages[1]);
        document.RemovePage(5);

        var path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.pdf");
        try
        {
            document.SaveToFile(path);
            var text = PdfToText(path);
            Assert.Contains("Kept", text);
            Assert.DoesNotContain("Removed", text);
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void Fonts_are_released_with_the_container()
    {
        var container = Program.BuildContainer();
        var page = container.Resolve<IPdfDocumentFactory>().CreateDocument().AddPage();
        // Disposing the container releases the fonts, so measuring text on a page created before
        // that must throw ObjectDisposedException.
        container.Dispose();

        Assert.Throws<ObjectDisposedException>(() => page.MeasureText("text"));
    }
}
