/*
 * Immutable record of the inputs assumed for a room: heating and cooling setpoints and profiles,
 * hot water use, and lighting, occupancy, equipment and infiltration gains. Every one of its
 * nineteen members is required, so an object initializer must set them all.
 */
namespace Eltador.BuildingPerformance;

public record RoomAssumptionReport
{
    /// <summary>
    /// Profiles are stored as plain strings, not resolved objects.
    /// </summary>
    public required string HeatingOperationProfile { get; init; }

    public required double HeatingSetpoint { get; init; }

    /// <summary>
    /// Stored as given; nothing here checks the range of this fraction.
    /// </summary>
    public required double HeatingPlantRadiantFraction { get; init; }

    public required string CoolingOperationProfile { get; init; }

    public required double CoolingSetpoint { get; init; }

    public required double CoolingPlantRadiantFraction { get; init; }

    public required double DomesticHotWaterConsumption { get; init; }

    public required string DomesticHotWaterConsumptionPattern { get; init; }

    public required double LightingSensibleGain { get; init; }

    public required string LightingVariationProfile { get; init; }

    public required double OccupancyDensity { get; init; }

    public required double OccupancySensibleGain { get; init; }

    public required double OccupancyLatentGain { get; init; }

    public required string OccupancyVariationProfile { get; init; }

    public required double EquipmentSensibleGain { get; init; }

    public required double EquipmentLatentGain { get; init; }

    public required string EquipmentVariationProfile { get; init; }

    public required double InfiltrationMaxFlow { get; init; }

    public required string InfiltrationVariationProfile { get; init; }
}
