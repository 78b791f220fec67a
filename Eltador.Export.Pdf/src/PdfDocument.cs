using System.IO;
using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Represents a PDF document composed of one or more pages.
/// Provides methods for adding pages, removing pages, accessing metadata, and saving the document to a file or stream.
/// </summary>
public class PdfDocument : IPdfDocument
{
    /// <summary>
    /// Gets the default page margins used when creating new pages.
    /// </summary>
    public static readonly Margins DefaultPageMargins = new(24, 24, 24, 24);

    /// <summary>
    /// Provides access to the loaded fonts for the document.  
    /// </summary>
    private readonly CustomFontManager _fontManager;

    /// <summary>
    /// Gets a read-only list of pages in the document.
    /// </summary>
    public IReadOnlyList<IPdfPage> Pages => _pages.AsReadOnly();

    /// <summary>
    /// Gets or sets the title metadata for the PDF document, displayed in the document information.
    /// </summary>
    public string? Title { get; set; }

    /// <summary>
    /// Gets or sets the creator metadata for the PDF document.
    /// </summary>
    public string? Creator { get; set; }

    /// <summary>
    /// Gets or sets the subject metadata for the PDF document.
    /// </summary>
    public string? Subject { get; set; }

    /// <summary>
    /// Page order in this list determines the printed page numbers at save time.
    /// </summary>
    private readonly List<PdfPage> _pages = [];

    internal PdfDocument(CustomFontManager fontManager)
    {
        _fontManager = fontManager;
    }

    /// <summary>
    /// Adds a new page to the PDF document with the specified size, margins, and page number visibility.
    /// </summary>
    /// <param name="size">The size of the page. If null, defaults to A4.</param>
    /// <param name="margins">The margins for the page. If null, uses <see cref="DefaultPageMargins"/>.</param>
    /// <param name="showPageNumber"><see langword="true"/> to display the page number; otherwise, <see langword="false"/>.</param>
    /// <returns>The newly created <see cref="IPdfPage"/>.</returns>
    public IPdfPage AddPage(PageSize? size = null, Margins? margins = null, bool showPageNumber = true)
    {
        // PageSize.A4 returns a new instance on each call, so pages never share a mutable size
        // object.
        size ??= PageSize.A4;
        margins ??= DefaultPageMargins;
        PdfPage page = new(size, margins.Value, _fontManager)
        {
            ShowPageNumber = showPageNumber
        };


        _pages.Add(page);
        return page;
    }

    /// <summary>
    /// Removes the page at the specified zero-based index from the PDF document.
    /// </summary>
    /// <param name="index">The zero-based index of the page to remove.</param>
    public void RemovePage(int index)
    {
        // An index out of range is ignored and does not throw.
        if (index >= 0 && index < _pages.Count)
        {
            _pages.RemoveAt(index);
        }
    }

    /// <summary>
    /// Removes the specified page from the PDF document, if it belongs to this document.
    /// </summary>
    /// <param name="page">The page to remove from the document.</param>
    public void RemovePage(IPdfPage page)
    {
        // Pages not created by this document, or already removed, are ignored.
        if (page is PdfPage pdfPage)
        {
            int index = _pages.IndexOf(pdfPage);
            if (index >= 0)
            {
                RemovePage(index);
            }
        }
    }

    /// <summary>
    /// Saves the current PDF document to the specified file path.
    /// </summary>
    /// <param name="filePath">The file path where the PDF will be saved.</param>
    public void SaveToFile(string filePath)
    {
        using FileStream stream = File.Create(filePath);
        SaveToStream(stream);
    }

    /// <summary>
    /// Saves the PDF document to the specified stream.
    /// </summary>
    /// <param name="stream">The stream to which the PDF document will be saved.</param>

    public void SaveToStream(Stream stream)
    {
        // Null metadata becomes empty strings. The creation and modified times are both set to the
        // save time in UTC.
        SKDocumentPdfMetadata metadata = SKDocumentPdfMetadata.Default with
        {
            Title = Title ?? string.Empty,
            Creator = Creator ?? string.Empty,
            Subject = Subject ?? string.Empty,
            Creation = DateTime.UtcNow,
            Modified = DateTime.UtcNow
        };
        using SKDocument document = SKDocument.CreatePdf(stream, metadata);
        // Page numbers are 1-based and assigned at render time, so removing a page renumbers the
        // pages after it.
        for (int i = 0; i < _pages.Count; i++)
        {
            _pages[i].RenderToDocument(document, i + 1);
        }
        // Close finalizes the PDF on the stream. The caller keeps ownership of the stream.
        document.Close();
    }
}
