/*
 * Writes an ExportedWorld to disk as two files: the world graph at the given path and a companion
 * ".materials" file next to it. Before writing, ids that are not null, string or Guid are
 * renumbered throughout the geometry tree and the material table. One shared dictionary guarantees
 * that equal old ids get the same new id. The serializer then writes the renumbered world. The
 * material mapping it reports afterwards is stored, together with the material table, in the
 * companion file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using ExportedWorld = Eltador.Cad.ExportedWorld;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public static class ExportedWorldExporter
{
    public static Task SerializeAsync(ExportedWorld.ExportedWorld world, string filePath) =>
        Task.Run(() =>
        {
            // Renumbering and both file writes run inside Task.Run, so the returned task completes
            // only after both files are written.
            ExportedWorld.ExportedWorld normalizedWorld = ReplaceIds(world);

            ExportWorldGraph(filePath, normalizedWorld);
        });

    static void ExportWorldGraph(string path, ExportedWorld.ExportedWorld world)
    {
        var serializer = new ExportedWorldSerializer();
        using FileStream fileStream = OpenWrite(path);
        using var writer = new BinaryWriter(fileStream);
        serializer.WriteFullWorld(writer, world);
        // The mapping comes from the same serializer after WriteFullWorld. The materials file is
        // written while the world file is still open, because both using declarations end only
        // when the method returns.
        var materialMapping = serializer.GetMaterialMapping().ToArray();
        ExportMaterials(path + ".materials", world, materialMapping);
    }

    static ExportedWorld.ExportedWorld ReplaceIds(ExportedWorld.ExportedWorld world)
    {
        var mapping = new Dictionary<ExportId, ExportId>();
        // The counter is pre-incremented, so the first new id is 11, the next 12, and so on.
        long currentId = 10;

        ExportId CreateNewId(ExportId oldId)
        {
            // Null, string and Guid ids pass through unchanged and are never recorded in the
            // mapping.
            if (oldId.Id is null or string or Guid)
            {
                return oldId;
            }

            if (mapping.TryGetValue(oldId, out ExportId newId))
            {
                return newId;
            }

            // Stores and returns the new id in one expression. A later equal old id, such as two
            // faces sharing a material, then receives the same replacement.
            return mapping[oldId] = new ExportId(++currentId);
        }

        ExportedModelInstance NormalizeInstance(ExportedModelInstance instance) =>
            instance with
            {
                Id = CreateNewId(instance.Id),
                FrontMaterial = CreateNewId(instance.FrontMaterial),
                BackMaterial = CreateNewId(instance.BackMaterial),
                Layer = CreateNewId(instance.Layer),
                Definition = NormalizeModelDefinition(instance.Definition)
            };

        ExportedModelDefinition NormalizeModelDefinition(ExportedModelDefinition definition) =>
            definition with
            {
                Id = CreateNewId(definition.Id),
                SubInstances = definition.SubInstances.Select(NormalizeInstance).ToArray(),
                Content = NormalizeContent(definition.Content)
            };

        ExportedModelContent NormalizeContent(ExportedModelContent content) =>
            content switch
            {
                ExportedGeometryFromExternalDocument _ => throw new NotSupportedException(),
                ExportedGeometry geometry => NormalizeGeometry(geometry),
                _ => content
            };

        ExportedModelContent NormalizeGeometry(ExportedGeometry geometry) =>
            geometry with
            {
                Faces = geometry.Faces.Select(Normalize).ToArray()
            };

        ExportedFace Normalize(ExportedFace f) =>
            f with
            {
                Id = CreateNewId(f.Id),
                MaterialFront = CreateNewId(f.MaterialFront),
                MaterialBack = CreateNewId(f.MaterialBack),
                Layer = CreateNewId(f.Layer),
                Decals = f.Decals.Select(d => new ExportedDecal { Material = CreateNewId(d.Material), Position = d.Position }).ToArray()
            };

        return new ExportedWorld.ExportedWorld
        {
            Materials = new WorldGraphMaterials(world.Materials.ToDictionary(entry => CreateNewId(entry.Key), entry => entry.Value)),
            Geometry = NormalizeInstance(world.Geometry)
        };
    }

    static void ExportMaterials(
        string path,
        ExportedWorld.ExportedWorld world,
        (ExportId exportId, FlatWorldMaterialId flatWorldId)[] mapping
    )
    {
        using FileStream fileStream = OpenWrite(path);
        using var writer = new BinaryWriter(fileStream);

        // Companion file layout: the pair count, then each export-id/flat-world-id pair, then the
        // material table. The importer reads these back in this order.
        writer.Write(mapping.Length);
        foreach ((ExportId exportId, FlatWorldMaterialId flatWorldId) in mapping)
        {
            MaterialSerializer.Write(writer, exportId);
            MaterialSerializer.Write(writer, flatWorldId);
        }

        MaterialSerializer.Write(writer, world.Materials);
    }

    /// <summary>
    /// Creates the file or truncates an existing one, and uses a 10,000,000-byte buffer.
    /// </summary>
    static FileStream OpenWrite(string path) =>
        new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write, 10_000_000);
}
