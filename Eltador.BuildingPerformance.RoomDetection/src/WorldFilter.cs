using System.Collections.Immutable;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Filter out irrelevant instances from a world snapshot.
/// </summary>
public static class WorldFilter
{
    private static readonly ILogger Logger = BuildingPerformance.Logger.Create("WorldFilter");

    /// <summary>
    /// Takes a world snapshot and returns a filtered world snapshot without irrelevant instances suitable for CFD.
    /// </summary>
    public static FlatWorldSnapshot Apply(FlatWorldSnapshot world)
    {
        // Ids are collected first and then removed in one RemoveRange call, producing a new
        // snapshot; the input snapshot is left as it was.
        var badIds = world.Instances
            .Where(x => IsBadInstance(x.Value))
            .Select(x => x.Key)
            .ToArray();
        Logger.LogDebug($"Discarded {badIds.Length} ignored instances");
        return new FlatWorldSnapshot
        {
            Instances = world.Instances.RemoveRange(badIds),
            Materials = world.Materials,
            Contents = world.Contents,
        };
    }

    private static bool IsBadInstance(FlatWorldContentInstance instance)
    {
        // Every instance whose FamilyClass is Instanced is dropped; all other instances are kept.
        return instance.FamilyClass == FamilyClass.Instanced;
    }

}
