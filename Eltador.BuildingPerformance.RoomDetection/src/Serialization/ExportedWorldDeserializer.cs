/*
 * Reads a binary world stream into an ExportedWorld graph. The stream holds a material id array,
 * then definitions made of an id and content, then instances that reference a definition by id and
 * carry a transform, materials, flags and a JSON string. Parsing fills the _definitions map, which
 * instance building then looks up, so ParseWorld has to run before CreateExportedModelInstance.
 * Materials are fetched through a caller-supplied callback and keyed by the same ExportId shape
 * that face and instance material references use.
 */
using System.Diagnostics.CodeAnalysis;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Serialization.BinaryDef;
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public class ExportedWorldDeserializer
{
    /// <summary>
    /// Maps definition ids to their exported definitions. It is filled during parsing and read when
    /// instances are built. It lives as long as the deserializer, so a second read overwrites
    /// matching ids and keeps all other entries.
    /// </summary>
    private readonly Dictionary<FlatWorldDefinitionId, ExportedModelDefinition> _definitions = [];

    /// <summary>
    /// Each record wraps a raw id in its own type, and records compare by value. Two wrappers of
    /// the same material id are therefore equal, while a material id and a definition id with the
    /// same number are not.
    /// </summary>
    private record RemoteMaterialId(FlatWorldMaterialId Id);

    private record RemoteDefinitionId(FlatWorldDefinitionId Id);

    private record RemoteInstanceId(FlatWorldInstanceId Id);
    
    /// <summary>
    /// Ids -2, -1 and 0 map to special ExportIds. Every other id is wrapped in RemoteMaterialId,
    /// the same wrapping CreateWorldAsync uses for material dictionary keys, so material references
    /// and loaded materials line up.
    /// </summary>
    private static ExportId MaterialIdSerializer(FlatWorldMaterialId flatWorldMaterialId)
    {
        return flatWorldMaterialId.Id switch
        {
            -2 => ExportId.UseParentMaterial,
            -1 => ExportId.NoMaterial,
            0 => ExportId.Empty,
            _ => new ExportId(new RemoteMaterialId(flatWorldMaterialId))
        };
    }

    /// <summary>
    /// The whole stream is parsed before any material callback runs; only material loading is
    /// asynchronous.
    /// </summary>
    public async Task<ExportedWorld> ReadFullWorldAsync(BinaryReader reader, 
        Func<FlatWorldMaterialId, Task<WorldGraphMaterial>> getMaterialAsync)
    {
        var data = ParseWorld(reader);
        return await CreateWorldAsync(data, getMaterialAsync).ConfigureAwait(false);
    }

    private FlatWorldData ParseWorld(BinaryReader reader)
    {
        var materials = reader.ReadBlittable<FlatWorldMaterialId>();
        var definitionCount = reader.ReadInt32();
        // definitionCount sets the list capacity, so a negative count makes the constructor throw.
        List<FlatWorldDefinition> definitions = new(definitionCount);
        for (var i = 0; i < definitionCount; i++)
        {
            var id = reader.ReadInt32();
            var content = reader.ReadContent(id => MaterialIdSerializer(id));
            FlatWorldDefinition definition = new()
            {
                Id = id,
                Content = content,
            };
            definitions.Add(definition);

            // A repeated id replaces the earlier dictionary entry, while the list keeps both
            // definitions.
            _definitions[id] = new ExportedModelDefinition
            {
                Id = new ExportId(new RemoteDefinitionId(id)),
                Content = content,
            };
        }

        var instanceCount = reader.ReadInt32();
        List<FlatWorldInstance> instances = new(instanceCount);
        for (var i = 0; i < instanceCount; i++)
        {
            // The field order here is the wire order of each instance record.
            var id = reader.ReadInt32();
            var definitionId = reader.ReadInt32();
            var transformation = reader.ReadDmat4();
            var frontMaterialId = reader.ReadInt32();
            var backMaterialId = reader.ReadInt32();
            var isReadonly = reader.ReadBoolean();
            var familyClass = (FamilyClass) reader.ReadInt32();
            var json = reader.ReadString();
            FlatWorldInstance instance = new()
            {
                Id = id,
                DefinitionId = definitionId,
                Transformation = transformation,
                FrontMaterialId = frontMaterialId,
                BackMaterialId = backMaterialId,
                IsReadonly = isReadonly,
                FamilyClass = familyClass,
                AssetParametricOptionsData = json,
            };
            instances.Add(instance);
        }

        return new FlatWorldData
        {
            Materials = materials == null
                ? Array.Empty<FlatWorldMaterialId>()
                : materials.ToArray(),
            Definitions = definitions.ToArray(),
            Instances = instances.ToArray(),
        };
    }

    private async Task<ExportedWorld> CreateWorldAsync(FlatWorldData data,
        Func<FlatWorldMaterialId, Task<WorldGraphMaterial>> getMaterialAsync)
    {
        // ToArray starts every material request at once. The requests are awaited together with
        // WhenAll only after the instance graph has been built.
        var materialTasks = data.Materials.Select(async x => new { Id = x, Material = await getMaterialAsync(x).ConfigureAwait(false) }).ToArray();
        var instances = data.Instances.Select(CreateExportedModelInstance).ToArray();
        var rootDefinition = new ExportedModelDefinition
        {
            Id = ExportId.SpecialRootDefinition,
            SubInstances = instances,
        };
        // Every instance hangs under one synthetic root instance with an identity transform.
        var rootInstance = new ExportedModelInstance
        {
            Id = ExportId.SpecialRootInstance,
            Definition = rootDefinition,
            IsVisible = true,
            IsLayerVisible = true,
            Transformation = dmat4.Identity
        };
        var materials = new WorldGraphMaterials(new Dictionary<ExportId, WorldGraphMaterial>());
        foreach (var material in await Task.WhenAll(materialTasks).ConfigureAwait(false))
        {
            materials.Add(new ExportId(new RemoteMaterialId(material.Id)), material.Material);
        }
        
        return new ExportedWorld
        {
            Geometry = rootInstance,
            Materials = materials,
        };
    }

    private ExportedModelInstance CreateExportedModelInstance(FlatWorldInstance instance)
    {
        // An unknown DefinitionId throws KeyNotFoundException from the dictionary lookup.
        // Instances are always created visible, because the stream carries no visibility flags for
        // them.
        return new ExportedModelInstance
        {
            Id = new ExportId(new RemoteInstanceId(instance.Id)),
            Definition = _definitions[instance.DefinitionId],
            IsVisible = true,
            IsLayerVisible = true,
            Transformation = instance.Transformation,
            FrontMaterial = MaterialIdSerializer(instance.FrontMaterialId),
            BackMaterial = MaterialIdSerializer(instance.BackMaterialId),
            IsReadonly = instance.IsReadonly,
            FamilyClass = instance.FamilyClass,
            AssetParametricOptionsData = instance.AssetParametricOptionsData,
        };
    }
}
