/*
 * Runs room detection on the small worlds from TestWorlds and checks the shells, floors and
 * building indices it returns. The worlds are one closed box, a room with a raised platform, two
 * rooms split by a wall with a glass door, and two storeys split by a slab. Empty, flat and
 * oversized worlds must throw. Areas and heights are compared within ranges around the box sizes,
 * since detection works on voxels, as the Voxelize step and VoxelFaceArea show.
 */
using Eltador.Cad.FlatWorld;
using GlmSharp;
using Xunit;

namespace Eltador.BuildingPerformance.RoomDetection.Tests;

public class RoomDetectionTests
{
    [Fact]
    public void OneClosedBoxIsOneRoomOnOneFloorAndReportsProgressThroughTheSteps()
    {
        var progress = new RecordingProgress();

        var (result, details) = WorldAnalyzer.DetectRooms(TestWorlds.OneRoom(), collectDetectionDetails: true, progress);

        var shell = Assert.Single(result.Shells);
        // The box is 4 m by 5 m by 3 m, so the exact values are 20 m² of floor and 3 m of height;
        // the ranges leave room around these.
        Assert.InRange(shell.GetFloorArea(), 17.0, 21.0);
        Assert.InRange(shell.GetHeight(), 2.5, 3.1);
        // All four walls (2 x (4 + 5) m x 3 m) face the outside.
        Assert.InRange(shell.GetExternalWallArea(), 44.0, 54.0);
        Assert.Empty(shell.Hollows);
        Assert.Equal(0, Assert.Single(result.Floors).Building);
        Assert.NotNull(details);
        // Every progress value must be a fraction from 0 to 1, and the last one must be near the
        // end, at 0.9 or more.
        Assert.All(progress.Values, v => Assert.InRange(v, 0.0, 1.0));
        Assert.InRange(progress.Values[^1], 0.9, 1.0);
    }

    [Fact]
    public void RoomWithAPlatformOverHalfItsFloorHasItsMeanHeight()
    {
        // A 1 m platform along one half of a 3 m high room: 3 m over half the floor, 2 m over the other.
        var (result, _) = WorldAnalyzer.DetectRooms(TestWorlds.World(
            TestWorlds.Box(new vec3(0, 0, 0), new vec3(4, 3, 5)), TestWorlds.Box(new vec3(0, 0, 0), new vec3(2, 1, 5))), false);

        // The platform is itself a closed box whose inside may form a shell of its own, so the
        // room is taken as the shell with the largest floor area.
        var room = result.Shells.MaxBy(s => s.GetFloorArea());
        Assert.InRange(room.GetFloorArea(), 17.0, 21.0);
        // Mean height over the two halves: (3 + 2) / 2 = 2.5 m.
        Assert.InRange(room.GetHeight(), 2.2, 2.8);
    }

    [Fact]
    public void WallWithGlassDoorSplitsTwoRoomsOfOneBuildingJoinedByAnOpening()
    {
        var (result, _) = WorldAnalyzer.DetectRooms(TestWorlds.TwoRoomsWithDoor(), false);

        Assert.Equal(2, result.Shells.Length);
        // Both shells carry building index 0, so the door keeps them in one building, and they
        // share a single floor.
        Assert.Equal([0, 0], result.BuildingIndices.ToArray());
        Assert.Single(result.Floors);
        foreach (var shell in result.Shells)
        {
            Assert.InRange(shell.GetFloorArea(), 17.0, 21.0);
            // The shared 5 m wall is not external.
            Assert.InRange(shell.GetExternalWallArea(), 30.0, 40.0);
            // The door is 1 m x 2.1 m and inside the building, so it is no external glazing.
            var door = Assert.Single(shell.Surfaces, s => s.Openings.Length > 0);
            // OpeningArea.Total is scaled by VoxelFaceArea to get m², about 1 × 2.1 = 2.1 m² for
            // this door.
            Assert.InRange(door.OpeningArea.Total * WorldAnalyzer.VoxelFaceArea, 1.8, 2.6);
            Assert.Equal(0.0, shell.GetExternalGlazingArea());
        }
    }

    [Fact]
    public void SlabSplitsTwoStoreysThreeMetresApart()
    {
        var (result, _) = WorldAnalyzer.DetectRooms(TestWorlds.TwoStoreys(), false);

        Assert.Equal(2, result.Shells.Length);
        Assert.Equal(2, result.Floors.Length);
        // Levels are sorted before comparing, so the test does not fix the order of Floors.
        Assert.Equal([0, 1], result.Floors.Select(f => f.Level).Order());
        // The first two FloorIndices entries must differ, one for each storey.
        Assert.NotEqual(result.FloorIndices[0], result.FloorIndices[1]);
        var elevations = result.Floors.OrderBy(f => f.Level).Select(f => f.Elevation).ToArray();
        // The slab is at y = 3 in a 6 m high box, so the two elevations are about 3 m apart.
        Assert.InRange(elevations[1] - elevations[0], 2.6, 3.4);
    }

    [Fact]
    public void EmptyOrFlatWorldIsBadGeometry()
    {
        // An empty snapshot has no geometry, and a single quad in the y = 0 plane encloses no
        // volume; both must raise RoomGeometryException.
        Assert.Throws<RoomGeometryException>(() => WorldAnalyzer.DetectRooms(new FlatWorldSnapshot(), false));

        var flat = TestWorlds.World([TestWorlds.Quad(new vec3(0, 0, 0), new vec3(4, 0, 0), new vec3(4, 0, 5), new vec3(0, 0, 5), TestWorlds.Wall)]);
        Assert.Throws<RoomGeometryException>(() => WorldAnalyzer.DetectRooms(flat, false));
    }

    [Fact]
    public void WorldOfMoreThanIntMaxVoxelsIsTooBig()
    {
        // The two unit boxes span about 2001 m on each axis. Even at one voxel per cubic metre
        // that is 2001³ ≈ 8.0 × 10⁹ cells, above int.MaxValue (2 147 483 647).
        var world = TestWorlds.World(
            TestWorlds.Box(new vec3(0, 0, 0), new vec3(1, 1, 1)),
            TestWorlds.Box(new vec3(2000, 2000, 2000), new vec3(2001, 2001, 2001)));

        var error = Assert.Throws<ProjectTooBigException>(() => WorldAnalyzer.DetectRooms(world, false));
        // The message must state the size in m³.
        Assert.Contains("m³", error.Message);
    }

    /// <summary>
    /// Keeps every Report call in order, so the test can check the range of the values and the last
    /// one.
    /// </summary>
    private sealed class RecordingProgress : IProgress<double>
    {
        public List<double> Values { get; } = [];

        public void Report(double value) => Values.Add(value);
    }
}
