namespace Eltador.Serialization.BinaryDef;

/// <summary>
/// How a definition's content is stored in a world file: none, faces, or JSON.
/// </summary>
public enum BinaryGeometryType
{
    Null,
    Normal,
    Json
}
