using Autofac;
using CadHost;
using Eltador.App;
using Eltador.BuildingPerformance;
using Eltador.BuildingPerformance.RoomDetection.Serialization;
using GlmSharp;
using Xunit;

namespace BuildingPerformance.Tests;

public class WorldFileTests
{
    [Fact]
    public async Task A_saved_world_file_reads_back_to_the_same_rooms()
    {
        using var container = Program.BuildContainer();
        var world = Worlds.Boxes((new vec3(0, 0, 0), new vec3(5, 3, 4)), (new vec3(0, 3, 0), new vec3(5, 6, 4)));
        var path = Path.Combine(Path.GetTempPath(), $"bp-world-{Guid.NewGuid():N}");
        try
        {
            await container.Resolve<IWorldGraphWriter>().SaveWorldAsync(new FlatWorldHandle(world), path);
            Assert.True(File.Exists(path + ".materials"));

            var read = await ExportedWorldImporter.DeserializeAsync(path);
            Assert.Equal(2, read.Instances.Count);
            var detected = await container.Resolve<IBuildingPerformanceDriver>().DetectRoomsAsync(read, new Progress<double>());
            Assert.Equal(2, detected.Rooms.Length);
            Assert.Equal([0, 1], detected.Floors.Select(f => f.Level).Order());
        }
        finally
        {
            File.Delete(path);
            File.Delete(path + ".materials");
        }
    }
}
