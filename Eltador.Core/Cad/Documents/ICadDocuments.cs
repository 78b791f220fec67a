namespace Eltador.Cad.Documents;

/// <summary>
/// The documents open in the CAD host.
/// </summary>
public interface ICadDocuments
{
    /// <summary>The document the user works in, or null when none is open.</summary>
    ICadDocument? ActiveDocument { get; }
}

/// <summary>
/// One document of the CAD host.
/// </summary>
public interface ICadDocument
{
    /// <summary>Whether the document can be read and written now.</summary>
    bool IsAccessible { get; }

    /// <summary>The file the document was saved to, or null before its first save.</summary>
    string? Filepath { get; }
}
