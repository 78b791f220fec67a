/*
 * An immutable per-room set of modelling assumptions: heating and cooling setpoints with their
 * operation profiles and plant radiant fractions, domestic hot water use, infiltration, and
 * sensible and latent gains from lighting, equipment and occupancy. Each numeric figure is paired
 * with a string profile name. All twenty properties are required and init-only, so an instance can
 * only be built by an object initializer that sets every one of them and cannot change afterwards.
 */
namespace Eltador.BuildingPerformance.Cli.Results;

public readonly struct AssumptionRoomData
{
    /// <summary>
    /// Profile properties hold a profile name as a string. The numeric properties beside them carry
    /// the magnitudes that the profile varies over time.
    /// </summary>
    public required string HeatingOperationProfile { get; init; }

    public required double HeatingSetpoint { get; init; }

    public required double HeatingPlantRadiantFraction { get; init; }

    public required string CoolingOperationProfile { get; init; }

    public required double CoolingSetpoint { get; init; }

    public required double CoolingPlantRadiantFraction { get; init; }

    public required double DomesticHotWaterConsumption { get; init; }

    public required string DomesticHotWaterConsumptionPattern { get; init; }

    public required double InfiltrationMaxFlow { get; init; }

    public required string InfiltrationVariationProfile { get; init; }

    public required double LightingSensibleGain { get; init; }

    public required double LightingLatentGain { get; init; }

    public required string LightingVariationProfile { get; init; }

    public required double EquipmentSensibleGain { get; init; }

    public required double EquipmentLatentGain { get; init; }

    public required string EquipmentVariationProfile { get; init; }

    public required double OccupancyDensity { get; init; }

    public required double OccupancySensibleGain { get; init; }

    public required double OccupancyLatentGain { get; init; }

    public required string OccupancyVariationProfile { get; init; }
}
