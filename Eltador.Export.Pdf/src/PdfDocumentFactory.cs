/*
 * Creates new PDF documents that all share the font manager passed to this factory.
 */
namespace Eltador.Export.Pdf;

internal class PdfDocumentFactory(CustomFontManager fontManager) : IPdfDocumentFactory
{
    /// <inheritdoc/>
    public IPdfDocument CreateDocument()
    {
        return new PdfDocument(fontManager);
    }
}
