/*
 * Reads back the file pair written by ExportedWorldExporter and produces a FlatWorldSnapshot. The
 * companion ".materials" file is read first and turned into a lookup from flat-world material id
 * to material. The deserializer uses that lookup while reading the world graph. The resulting
 * ExportedWorld is then converted using a fresh FlatWorldContext.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using ExportedWorld = Eltador.Cad.ExportedWorld;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public static class ExportedWorldImporter
{
    public static async Task<FlatWorldSnapshot> DeserializeAsync(string worldFilePath)
    {
        // The materials file is read synchronously and closed before the world file is opened.
        Func<FlatWorldMaterialId, Task<WorldGraphMaterial>> worldMaterialMapping = ImportMaterialMapping(worldFilePath + ".materials");
        ExportedWorld.ExportedWorld world = await ImportWorldGraphAsync(worldFilePath, worldMaterialMapping).ConfigureAwait(false);

        var context = new FlatWorldContext();
        return FlatWorldConverterFromExportedWorld.ConvertWorld(world, context);
    }

    static Func<FlatWorldMaterialId, Task<WorldGraphMaterial>> ImportMaterialMapping(string path)
    {
        using FileStream fileStream = OpenRead(path);
        using var reader = new BinaryReader(fileStream);

        int mappingCount = reader.ReadInt32();
        var directMapping = new Dictionary<ExportId, FlatWorldMaterialId>(mappingCount);
        for (var i = 0; i < mappingCount; i++)
        {
            directMapping.Add(MaterialSerializer.ReadExportId(reader), MaterialSerializer.ReadFlatWorldMaterialId(reader));
        }

        WorldGraphMaterials worldGraphMaterials = MaterialSerializer.ReadWorldGraphMaterials(reader);

        // Joining on ExportId links each flat-world id to its material. Pairs whose export id is
        // missing from the table are dropped, and a repeated flat-world id makes ToDictionary
        // throw. Task.FromResult wraps each material to match the asynchronous delegate type the
        // deserializer takes.
        var lookup = directMapping.Join(worldGraphMaterials, x => x.Key, x => x.Key, (x, y) => (x.Value, y.Value))
            .ToDictionary(x => x.Item1, x => Task.FromResult(x.Item2));

        // Asking for an id that is not in the lookup throws KeyNotFoundException when the
        // deserializer calls it.
        return id => lookup[id];
    }

    static async Task<ExportedWorld.ExportedWorld> ImportWorldGraphAsync(string path,
        Func<FlatWorldMaterialId, Task<WorldGraphMaterial>> mapping)
    {
        var deserializer = new ExportedWorldDeserializer();
        FileStream fileStream = OpenRead(path);
        // Disposal of the stream will not resume on a captured context. The reader is declared
        // later, so it is disposed before the stream.
        await using ConfiguredAsyncDisposable configuredStream = fileStream.ConfigureAwait(false);
        using var reader = new BinaryReader(fileStream);
        return await deserializer.ReadFullWorldAsync(reader, mapping).ConfigureAwait(false);
    }

    static FileStream OpenRead(string path) =>
        new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 10_000_000);
}
