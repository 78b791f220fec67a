/*
 * Checks two round trips. A CAD snapshot written as an exported world file and read back must keep
 * its materials and placed faces, and still yield two detected rooms. The voxel-to-world transform
 * and shell surfaces of a detected room must come back unchanged after JSON serialization through
 * the GlmSharp converters.
 */
using System.Collections.Immutable;
using System.Text.Json;
using Eltador.BuildingPerformance.RoomDetection.Serialization;
using Eltador.Cad.FlatWorld;
using GlmSharp;
using Xunit;

namespace Eltador.BuildingPerformance.RoomDetection.Tests;

public class WorldFileTests
{
    [Fact]
    public async Task ExportedWorldFileImportsAsTheSameSnapshot()
    {
        var directory = Directory.CreateTempSubdirectory("eltador-world-");
        try
        {
            var original = TestWorlds.TwoRoomsWithDoor();
            var path = Path.Combine(directory.FullName, "world.bin");

            await ExportedWorldExporter.SerializeAsync(FlatWorldConverterToExportedWorld.CreateWorld(original), path);
            var imported = await ExportedWorldImporter.DeserializeAsync(path);

            // The exporter writes materials to a second file named after the world file with
            // ".materials" appended.
            Assert.True(File.Exists(path + ".materials"));
            // Materials are sorted by name and faces by text before comparing, so the order of
            // dictionary entries and instances after import does not matter.
            Assert.Equal(original.Materials.Values.OrderBy(m => m.MainMaterial!.Name), imported.Materials.Values.OrderBy(m => m.MainMaterial!.Name));
            Assert.Equal(Faces(original), Faces(imported));
            Assert.Equal(2, WorldAnalyzer.DetectRooms(imported, false).result.Shells.Length);
        }
        finally
        {
            directory.Delete(recursive: true);
        }
    }

    [Fact]
    public void RoomShellsAndTransformRoundTripThroughTheGlmJsonConverters()
    {
        var (result, _) = WorldAnalyzer.DetectRooms(TestWorlds.OneRoom(), false);
        // Both converters must be in the options for serializing and for deserializing alike.
        var options = new JsonSerializerOptions { Converters = { new DVec3JsonConverter(), new DMat4JsonConverter() } };
        var data = new ShellData(result.Space.VoxelToWorldGraph, result.Shells[0].Surfaces);

        var json = JsonSerializer.Serialize(data, options);
        var back = JsonSerializer.Deserialize<ShellData>(json, options)!;

        // Vertices, directions and surface areas are compared value by value; a converter that
        // loses precision or drops a component fails here.
        Assert.Equal(data.VoxelToWorld, back.VoxelToWorld);
        Assert.Equal(data.Surfaces.SelectMany(s => s.Vertices), back.Surfaces.SelectMany(s => s.Vertices));
        Assert.Equal(data.Surfaces.Select(s => (s.Direction, s.SurfaceArea)), back.Surfaces.Select(s => (s.Direction, s.SurfaceArea)));
    }

    /// <summary>
    /// Record of the two values round-tripped; System.Text.Json fills its positional constructor
    /// when deserializing.
    /// </summary>
    public record ShellData(dmat4 VoxelToWorld, ImmutableArray<Surface> Surfaces);

    /// <summary>
    /// Each placed face as its world points and material names, in a fixed order.
    /// </summary>
    private static string[] Faces(FlatWorldSnapshot world) => world.Instances.Values
        .SelectMany(i => ((FlatWorldGeometry)world.Contents[i.Content]).Faces.Select(f =>
            string.Join(" ", f.Points.Select(p => FormattingExtensions.Fx(i.Transformation.ApplyTo(p))))
            + $" {world.Materials[f.MaterialFront].MainMaterial!.Name}/{world.Materials[f.MaterialBack].MainMaterial!.Name}"))
        .Order()
        .ToArray();
}
