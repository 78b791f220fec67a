// Stands in for the CAD host's embedded data: per document, an in-memory store of data objects by
// identifier; each executed batch of operations raises one DataObjectsModified.
using Eltador.Cad.Documents;
using Eltador.Cad.EmbeddedData;

namespace CadHost;

public sealed class CadEmbeddedData : ICadEmbeddedData
{
    public ICadEmbeddedDataObjects RoomDetection { get; } = new CadEmbeddedDataObjects();
}

public sealed class CadEmbeddedDataObjects : ICadEmbeddedDataObjects
{
    private readonly Dictionary<ICadDocument, Dictionary<DataObjectIdentifier, DataObject>> _documents = new();

    public event EventHandler<DataObjectsModifiedEventArgs>? DataObjectsModified;

    public DataObject[] GetAllStoredData(ICadDocument document)
    {
        lock (_documents)
            return _documents.TryGetValue(document, out var store) ? [.. store.Values] : [];
    }

    public Task ExecuteOperationsAsync(ICadDocument document, CadEmbeddedDataOperation[] operations)
    {
        List<DataObject> added = new(), modified = new();
        List<DataObjectIdentifier> removed = new();
        lock (_documents)
        {
            if (!_documents.TryGetValue(document, out var store))
                _documents[document] = store = new();
            foreach (var operation in operations)
            {
                switch (operation)
                {
                    case SetEmbeddedDataOperation set:
                        (store.ContainsKey(set.DataObject.Identifier) ? modified : added).Add(set.DataObject);
                        store[set.DataObject.Identifier] = set.DataObject;
                        break;
                    case DeleteEmbeddedDataOperation delete:
                        if (store.Remove(delete.Identifier))
                            removed.Add(delete.Identifier);
                        break;
                }
            }
        }
        DataObjectsModified?.Invoke(this, new DataObjectsModifiedEventArgs { Document = document, Added = [.. added], Modified = [.. modified], Removed = [.. removed] });
        return Task.CompletedTask;
    }
}
