using System.Numerics;

namespace Eltador.BuildingPerformance;

/// <summary>
/// Site and building inputs for a run; the report overview copies them from the settings a result
/// was produced with.
/// </summary>
public class BuildingPerformanceSettings
{
    /// <summary>
    /// Geo location. Specifies the latitude,longitude to be used for weather file
    /// </summary>
    public required GeoLocation GeoLocation { get; init; }

    public required BuildingType BuildingType { get; init; }

    public required int YearOfConstruction { get; init; }

    public int? YearOfLastRenovation { get; init; }

    /// <summary>
    /// Optional; when null no rotation value is given.
    /// </summary>
    public double? Rotation { get; init; }
}
