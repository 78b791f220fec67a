/*
 * Defines the records for data objects embedded in CAD documents, the set and delete operations on
 * them, and the payload of the event reporting a document's changes.
 */
using Eltador.Cad.Documents;

namespace Eltador.Cad.EmbeddedData;

/// <summary>
/// Equality is by value over both parts, so the same Guid under two scopes identifies two different
/// objects.
/// </summary>
public readonly record struct DataObjectIdentifier(Guid Id, string Scope);

public sealed record DataObject(DataObjectIdentifier Identifier, string Data);

public abstract record CadEmbeddedDataOperation;

/// <summary>Adds the object, or replaces the one stored under its identifier.</summary>
public sealed record SetEmbeddedDataOperation : CadEmbeddedDataOperation
{
    public required DataObject DataObject { get; init; }
}

public sealed record DeleteEmbeddedDataOperation : CadEmbeddedDataOperation
{
    public required DataObjectIdentifier Identifier { get; init; }
}

public sealed class DataObjectsModifiedEventArgs : EventArgs
{
    public required ICadDocument Document { get; init; }
    public DataObject[] Added { get; init; } = [];
    public DataObject[] Modified { get; init; } = [];
    public DataObjectIdentifier[] Removed { get; init; } = [];
}
