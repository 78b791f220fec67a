/*
 * Creates new IPdfDocument instances without naming the implementing class.
 */
namespace Eltador.Export.Pdf;

public interface IPdfDocumentFactory
{
    IPdfDocument CreateDocument();
}
