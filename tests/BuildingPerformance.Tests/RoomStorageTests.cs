using System.Collections.Immutable;
using Autofac;
using Eltador.App;
using Eltador.BuildingPerformance;
using Eltador.Time;
using GlmSharp;
using Xunit;

namespace BuildingPerformance.Tests;

public class RoomStorageTests
{
    private sealed class Clock : IDateTimeProvider
    {
        public DateTime UtcNow { get; set; } = new(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }

    [Fact]
    public async Task Renamed_rooms_are_stored_and_a_change_by_another_writer_is_reported()
    {
        using var container = Program.BuildContainer();
        using var scope = container.BeginLifetimeScope();
        var driver = scope.Resolve<IBuildingPerformanceDriver>();
        var changes = new List<RoomConfigUpdate>();
        driver.RoomConfigsChanged += (_, updates) => changes.AddRange(updates);
        var rooms = (await driver.DetectRoomsAsync(Worlds.Boxes((new vec3(0, 0, 0), new vec3(5, 3, 4)), (new vec3(5, 0, 0), new vec3(9, 3, 4))), new Progress<double>())).Rooms;

        await driver.UpdateRoomConfigsAsync([new RoomConfigUpdate(rooms[0].Id, "Kitchen", RoomType.Kitchen)]);
        Assert.Empty(changes); // its own write is not echoed back
        var stored = container.Resolve<IWorldAnalysisStorage>().GetRoomDetectionObjects().Rooms[rooms[0].Id];
        Assert.Equal(("Kitchen", RoomType.Kitchen), (stored.Name, stored.Type));

        // Another writer on the same document (here a second driver) renames the other room.
        using (var other = container.BeginLifetimeScope())
            await other.Resolve<IBuildingPerformanceDriver>().UpdateRoomConfigsAsync([new RoomConfigUpdate(rooms[1].Id, "Bath", RoomType.Bathroom)]);
        Assert.Equal([new RoomConfigUpdate(rooms[1].Id, "Bath", RoomType.Bathroom)], changes);
        Assert.True(driver.RoomDetectionRunRequired);

        var again = await driver.DetectRoomsAsync(Worlds.Boxes((new vec3(0, 0, 0), new vec3(5, 3, 4)), (new vec3(5, 0, 0), new vec3(9, 3, 4))), new Progress<double>());
        Assert.Equal(["Kitchen", "Bath"], again.Rooms.Select(r => r.Name));
        Assert.Equal([RoomType.Kitchen, RoomType.Bathroom], again.Rooms.Select(r => r.Type));
    }

    /// <summary>Holds a detection in room rediscovery until the rediscovery state is reloaded, or a second has passed.</summary>
    private sealed class HeldRoomRediscovery(IRoomRediscovery inner) : IRoomRediscovery
    {
        public ManualResetEventSlim Entered { get; } = new();
        public ManualResetEventSlim Reloaded { get; } = new();
        public IReadOnlyDictionary<RoomId, RoomFingerprint> KnownFingerprints => inner.KnownFingerprints;

        public void ResetFromPersistentData(IReadOnlyDictionary<RoomId, PersistentRoomData> data)
        {
            Reloaded.Set();
            inner.ResetFromPersistentData(data);
        }

        public RoomId[] Rediscover(IReadOnlyList<Eltador.BuildingPerformance.RoomDetection.Shells.RoomShell> shells,
            IReadOnlyList<Eltador.BuildingPerformance.RoomDetection.Floor> floors, IReadOnlyList<int> floorIndices, dvec3 voxelMin)
        {
            Entered.Set();
            Reloaded.Wait(1000);
            return inner.Rediscover(shells, floors, floorIndices, voxelMin);
        }
    }

    [Fact]
    public async Task A_change_by_another_writer_during_a_detection_still_requires_a_new_detection()
    {
        using var container = Program.BuildContainer();
        var held = new HeldRoomRediscovery(new RoomRediscovery(container.Resolve<Eltador.ILogger>()));
        using var scope = container.BeginLifetimeScope(b => b.RegisterInstance<IRoomRediscovery>(held));
        var driver = scope.Resolve<IBuildingPerformanceDriver>();
        var world = Worlds.Boxes((new vec3(0, 0, 0), new vec3(5, 3, 4)));
        var room = Assert.Single((await driver.DetectRoomsAsync(world, new Progress<double>())).Rooms);

        held.Entered.Reset();
        held.Reloaded.Reset();
        var detection = driver.DetectRoomsAsync(world, new Progress<double>());
        Assert.True(held.Entered.Wait(5000));
        // Another writer renames the room while the detection rediscovers its ids.
        await container.Resolve<IWorldAnalysisStorage>().UpdateRoomConfigsAsync([new RoomConfigUpdate(room.Id, "Hall", null)]);
        await detection;
        Assert.True(driver.RoomDetectionRunRequired);
    }

    [Fact]
    public async Task Buildings_no_longer_detected_become_zombies_and_old_ones_go_over_the_limit()
    {
        var clock = new Clock();
        using var container = Program.BuildContainer();
        using var scope = container.BeginLifetimeScope(b => b.RegisterInstance<IDateTimeProvider>(clock));
        var storage = scope.Resolve<IWorldAnalysisStorage>();
        PersistentBuildingData Building(long id) => new(new BuildingId(id), $"B{id}", new BuildingFingerprint([new FloorId(id)]));

        // 102 buildings against a limit of 100; then only the first is detected, the others turn stale.
        await storage.UpdateDetectedRoomsAsync([], [], [.. Enumerable.Range(1, 102).Select(i => Building(i))]);
        await storage.UpdateDetectedRoomsAsync([], [], [Building(1)]);
        // The second is detected again, unchanged, and so is no longer stale.
        clock.UtcNow += TimeSpan.FromDays(29);
        await storage.UpdateDetectedRoomsAsync([], [], [Building(1), Building(2)]);
        Assert.Equal(102, storage.GetRoomDetectionObjects().Buildings.Count);

        // Past 30 days the stale ones above the limit are deleted; the detected ones stay.
        clock.UtcNow += TimeSpan.FromDays(2);
        await storage.UpdateDetectedRoomsAsync([], [], [Building(1), Building(2)]);
        var buildings = storage.GetRoomDetectionObjects().Buildings;
        Assert.Equal(100, buildings.Count);
        Assert.Contains(new BuildingId(1), buildings.Keys);
        Assert.Contains(new BuildingId(2), buildings.Keys);
    }

    [Fact]
    public async Task A_detection_with_a_too_long_name_is_refused_whole()
    {
        using var container = Program.BuildContainer();
        var storage = container.Resolve<IWorldAnalysisStorage>();
        var fingerprint = new RoomFingerprint([new dvec2(0, 0), new dvec2(1, 0), new dvec2(1, 1)], 0, dvec3.Zero);

        await Assert.ThrowsAsync<WorldAnalysisStoreException>(() => storage.UpdateDetectedRoomsAsync(
            [new PersistentRoomData(new RoomId(1), "Hall", null, fingerprint), new PersistentRoomData(new RoomId(2), new string('x', 2049), null, fingerprint)], [], []));
        Assert.Empty(storage.GetRoomDetectionObjects().Rooms);
    }
}
