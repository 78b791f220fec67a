using Eltador.Cad.Documents;

namespace Eltador.Cad.EmbeddedData;

/// <summary>
/// Data the parts keep inside the CAD host's documents, one store per purpose.
/// </summary>
public interface ICadEmbeddedData
{
    ICadEmbeddedDataObjects RoomDetection { get; }
}

/// <summary>
/// A store of data objects kept per document.
/// </summary>
public interface ICadEmbeddedDataObjects
{
    /// <summary>Raised after objects of a document were added, changed or removed, by anyone.</summary>
    event EventHandler<DataObjectsModifiedEventArgs>? DataObjectsModified;

    DataObject[] GetAllStoredData(ICadDocument document);

    /// <summary>Runs the operations as one change of the document.</summary>
    Task ExecuteOperationsAsync(ICadDocument document, CadEmbeddedDataOperation[] operations);
}
