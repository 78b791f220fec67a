// Stands in for the CAD host's documents: one untitled document, open and active from the start.
using Eltador.Cad.Documents;

namespace CadHost;

public sealed class CadDocuments : ICadDocuments
{
    public ICadDocument? ActiveDocument { get; set; } = new CadDocument();
}

public sealed class CadDocument : ICadDocument
{
    public bool IsAccessible { get; set; } = true;

    public string? Filepath { get; set; }
}
