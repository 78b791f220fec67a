/*
 * Plain data holders for a flattened world: material ids, definitions pairing an id with exported
 * content, and instances placing a definition with a transform and front and back materials. The
 * id structs wrap an int so definition and instance ids stay distinct types, while implicit
 * conversions let them pass as plain ints both ways.
 */
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public class FlatWorldData
{
	public required FlatWorldMaterialId[] Materials { get; init; }
	public required FlatWorldDefinition[] Definitions { get; init; }
	public required FlatWorldInstance[] Instances { get; init; }
}

public class FlatWorldDefinition
{
	public FlatWorldDefinitionId Id { get; init; }
	public ExportedModelContent Content { get; init; }
}
public readonly record struct FlatWorldDefinitionId(int Id)
{
	public override string ToString() => Id.ToString();
	public static implicit operator int(FlatWorldDefinitionId id) => id.Id;
	public static implicit operator FlatWorldDefinitionId(int id) => new(){ Id = id};
}

public class FlatWorldInstance
{
	public required FlatWorldInstanceId Id { get; init; }
	public required FlatWorldDefinitionId DefinitionId { get; init; }
	public required dmat4 Transformation { get; init; }
	/// <summary>
	/// Besides registered ids, the serializer may store 0, -1 or -2 here for the special material
	/// cases.
	/// </summary>
	public required FlatWorldMaterialId FrontMaterialId { get; init; }
	public required FlatWorldMaterialId BackMaterialId { get; init; }
	public required bool IsReadonly { get; init; }
	public required FamilyClass FamilyClass { get; init; }
	public required string AssetParametricOptionsData { get; init; }
}

public readonly record struct FlatWorldInstanceId(int Id)
{
	public override string ToString() => Id.ToString();
	public static implicit operator int(FlatWorldInstanceId id) => id.Id;
	public static implicit operator FlatWorldInstanceId(int id) => new(){ Id = id};
}
