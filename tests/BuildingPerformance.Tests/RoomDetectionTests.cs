using Autofac;
using Eltador.App;
using Eltador.BuildingPerformance;
using RoomGeometryException = Eltador.BuildingPerformance.RoomDetection.RoomGeometryException;
using GlmSharp;
using Xunit;

namespace BuildingPerformance.Tests;

public class RoomDetectionTests
{
    private static readonly (vec3, vec3) Hall = (new vec3(0, 0, 0), new vec3(5, 3, 4));
    private static readonly (vec3, vec3) Office = (new vec3(5, 0, 0), new vec3(9, 3, 4));

    [Fact]
    public async Task Rooms_are_detected_with_meshes_floors_and_buildings_stored_and_keep_their_ids()
    {
        using var container = Program.BuildContainer();
        var world = Worlds.Boxes(Hall, Office);

        RoomDetectionResult first;
        using (var scope = container.BeginLifetimeScope())
        {
            var driver = scope.Resolve<IBuildingPerformanceDriver>();
            first = await driver.DetectRoomsAsync(world, new Progress<double>());
            Assert.False(driver.RoomDetectionRunRequired);
        }

        Assert.Equal(2, first.Rooms.Length);
        Assert.NotEqual(first.Rooms[0].Id, first.Rooms[1].Id);
        Assert.All(first.Rooms, room =>
        {
            Assert.InRange(room.Area, 12, 20);
            Assert.Equal(0, room.Geometry.Mesh.Indices.Length % 3);
            Assert.All(room.Geometry.Mesh.Indices, i => Assert.True(i < room.Geometry.Mesh.Vertices.Length));
        });
        // Two boxes, the hall the larger: each mesh is a closed shell of six sides.
        Assert.Equal(12, first.Rooms[0].Geometry.Mesh.Indices.Length / 3);
        var floor = Assert.Single(first.Floors);
        Assert.Equal(first.Rooms.Sum(r => r.Area), floor.Area, 6);
        Assert.Single(first.Buildings);

        var stored = container.Resolve<IWorldAnalysisStorage>().GetRoomDetectionObjects();
        Assert.Equal(first.Rooms.Select(r => r.Id.Id).Order(), stored.Rooms.Keys.Select(id => id.Id).Order());
        Assert.Equal(floor.FloorId, Assert.Single(stored.Floors.Keys));
        Assert.Equal(first.Buildings[0].Id, Assert.Single(stored.Buildings.Keys));

        // A later run (a new driver reading the document) finds the same rooms under the same ids.
        using (var scope = container.BeginLifetimeScope())
        {
            var again = await scope.Resolve<IBuildingPerformanceDriver>().DetectRoomsAsync(world, new Progress<double>());
            Assert.Equal(first.Rooms.Select(r => r.Id), again.Rooms.Select(r => r.Id));
            Assert.Equal(floor.FloorId, again.Floors[0].FloorId);
            Assert.Equal(first.Buildings.Single().Id, Assert.Single(again.Buildings).Id);
        }
    }

    [Fact]
    public async Task Room_floor_and_building_ids_are_rediscovered_after_the_geometry_changes()
    {
        using var container = Program.BuildContainer();
        var driver = container.Resolve<IBuildingPerformanceDriver>();
        var before = await driver.DetectRoomsAsync(Worlds.Boxes(Hall, Office), new Progress<double>());

        // The office grows by a metre and a store room is added beside the hall.
        var after = await driver.DetectRoomsAsync(
            Worlds.Boxes(Hall, (new vec3(5, 0, 0), new vec3(10, 3, 4)), (new vec3(-3, 0, 0), new vec3(0, 3, 4))), new Progress<double>());

        RoomId[] beforeIds = WestToEast(before), afterIds = WestToEast(after);
        Assert.Equal(3, afterIds.Length);
        Assert.Equal(beforeIds, afterIds[1..]);
        Assert.DoesNotContain(afterIds[0], beforeIds);
        Assert.Equal(before.Floors[0].FloorId, Assert.Single(after.Floors).FloorId);
        Assert.Equal(before.Buildings.Single().Id, Assert.Single(after.Buildings).Id);
    }

    private static RoomId[] WestToEast(RoomDetectionResult result) =>
        [.. result.Rooms.OrderBy(r => r.Geometry.Mesh.Vertices.Average(v => v.x)).Select(r => r.Id)];

    [Fact]
    public async Task An_empty_world_fails_and_leaves_the_stored_rooms_alone()
    {
        using var container = Program.BuildContainer();
        var driver = container.Resolve<IBuildingPerformanceDriver>();
        await driver.DetectRoomsAsync(Worlds.Boxes(Hall), new Progress<double>());

        await Assert.ThrowsAsync<RoomGeometryException>(() => driver.DetectRoomsAsync(Worlds.Boxes(), new Progress<double>()));
        Assert.Single(container.Resolve<IWorldAnalysisStorage>().GetRoomDetectionObjects().Rooms);
    }
}
