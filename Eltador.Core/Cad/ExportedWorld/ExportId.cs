namespace Eltador.Cad.ExportedWorld;

/// <summary>
/// Identifies an exported entity (instance, definition, face, material, layer) by the host's own id object; two ids
/// are equal when their objects are equal.
/// </summary>
public readonly struct ExportId : IEquatable<ExportId>
{
    public static readonly ExportId Empty = default;
    public static readonly ExportId NoMaterial = new("<no material>");
    public static readonly ExportId UseParentMaterial = new("<use parent material>");
    public static readonly ExportId SpecialRootDefinition = new("<root definition>");
    public static readonly ExportId SpecialRootInstance = new("<root instance>");

    public ExportId(object id) => Id = id;

    public object? Id { get; }

    public bool Equals(ExportId other) => Equals(Id, other.Id);

    public override bool Equals(object? obj) => obj is ExportId other && Equals(other);

    public override int GetHashCode() => Id?.GetHashCode() ?? 0;

    public static bool operator ==(ExportId left, ExportId right) => left.Equals(right);

    public static bool operator !=(ExportId left, ExportId right) => !left.Equals(right);
}
