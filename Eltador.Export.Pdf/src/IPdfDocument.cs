/*
 * Defines a PDF document with title, creator and subject metadata and an ordered page list. Pages
 * are added with optional size and margins, removed by index or instance, and saved to a file or
 * stream.
 */
namespace Eltador.Export.Pdf;

public interface IPdfDocument
{
    string Title { get; set; }
    string Creator { get; set; }
    string Subject { get; set; }

    IReadOnlyList<IPdfPage> Pages { get; }

    IPdfPage AddPage(
        PageSize? size = null,
        Margins? margins = null,
        bool showPageNumber = true);

    void RemovePage(int index);
    void RemovePage(IPdfPage page);

    void SaveToFile(string filePath);
    void SaveToStream(Stream stream);
}
