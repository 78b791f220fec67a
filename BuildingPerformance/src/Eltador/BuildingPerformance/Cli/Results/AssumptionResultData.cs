/*
 * Builds a read-only summary of the modelling assumptions for one model out of the data store.
 * Create fetches the model's space summaries once and passes the same vector to ReadModel and
 * ReadRooms. ReadModel picks the standard labels from the settings and averages U-values over the
 * constructions of all spaces. ReadRooms fills one room record per space from that space's thermal
 * data. It reduces heating, cooling, hot water, infiltration and internal gains to single values,
 * and turns their profiles into names or multi-line text. The local functions share no state; the
 * data store and summaries are passed down explicitly.
 */
using System.Text;

namespace Eltador.BuildingPerformance.Cli.Results;

/// <summary>
/// Immutable result holding the model-wide values and the per-room array; both must be set at
/// initialisation.
/// </summary>
public readonly struct AssumptionResultData
{
    /// <summary>
    /// Day labels paired by position with a weekly profile's daily profile ids; Zip stops at the
    /// shorter sequence, so any daily profiles beyond the eighth get no label, and with fewer than
    /// eight ids the trailing labels are unused.
    /// </summary>
    private static readonly string[] ShortDays =
    [
        "Mon",
        "Tue",
        "Wed",
        "Thu",
        "Fri",
        "Sat",
        "Sun",
        "Hol",
    ];

    public required AssumptionModelData Model { get; init; }

    public required AssumptionRoomData[] Rooms { get; init; }

    /// <summary>
    /// The summary vector is fetched once for model.Key and shared by both readers; the logger is
    /// used only by the room-level helpers.
    /// </summary>
    public static AssumptionResultData Create(global::ixrarix.mte.project.DataStore dataStore, MteModel model, ILogger logger)
    {
        var modelSummaries = global::ixrarix.mte_csharp.get_model_summary(dataStore, model.Key);
        return new AssumptionResultData
        {
            Model = ReadModel(dataStore, modelSummaries, model.Settings),
            Rooms = ReadRooms(dataStore, modelSummaries, logger)
        };

        // Standards depend on the settings alone, while the U-values come from the constructions
        // of every space together, not per room.
        AssumptionModelData ReadModel(
            global::ixrarix.mte.project.DataStore mte,
            global::ixrarix.std.SpaceSummaryVector spaceSummaries,
            ModelSettings settings)
        {
            var uValues = GetUValues(mte, spaceSummaries);
            return new AssumptionModelData
            {
                BuildingPerformanceStandards = GetBuildingPerformanceStandards(settings),
                ExternalWallsUValue = uValues.ExternalWall,
                RoofingUValue = uValues.Roofing,
                GlazingUValue = uValues.Glazing
            };
        }

        AssumptionRoomData[] ReadRooms(
            global::ixrarix.mte.project.DataStore mte,
            global::ixrarix.std.SpaceSummaryVector spaceSummaries,
            ILogger logger)
        {
            // One room entry per space summary, ordered by room index like the simulation rooms,
            // which SimulationResult pairs with these by position.
            var result = new AssumptionRoomData[spaceSummaries.Count];
            // Positions sorted by parsed room index, e.g. summaries with indices 3, 1, 2 give
            // order [1, 2, 0]; OrderBy is stable, so equal indices keep their summary order.
            var order = Enumerable.Range(0, result.Length)
                .OrderBy(i => Utils.RoomIndices.Parse(spaceSummaries[i].import_id).RoomIndex).ToArray();

            for (var i = 0; i < result.Length; i++)
            {
                var spaceSummary = spaceSummaries[order[i]];
                // Thermal data is looked up per space by mte_id, and the same settings reader
                // serves both heating and cooling.
                var thermalData = mte.get_thermal_space_data(spaceSummary.mte_id);
                var heatingSetting = GetThermalSettings(thermalData.heating);
                var coolingSetting = GetThermalSettings(thermalData.cooling);
                var dhwGain = GetDomesticWaterHeating(thermalData, logger);
                var infiltration = GetInfiltration(mte, spaceSummary, thermalData, logger);
                var (lightingGain, equipmentGain, occupancyGain) = GetInternalGains(mte, spaceSummary, thermalData);

                result[i] = new AssumptionRoomData
                {
                    HeatingOperationProfile = GetProfileName(mte, heatingSetting.Profile),
                    HeatingSetpoint = heatingSetting.Setpoint,
                    HeatingPlantRadiantFraction = heatingSetting.RadiantFraction,
                    CoolingOperationProfile = GetProfileName(mte, coolingSetting.Profile),
                    CoolingSetpoint = coolingSetting.Setpoint,
                    CoolingPlantRadiantFraction = coolingSetting.RadiantFraction,
                    DomesticHotWaterConsumption = dhwGain.Consumption,
                    DomesticHotWaterConsumptionPattern = GetVariationProfile(mte, [dhwGain.Profile]),
                    InfiltrationMaxFlow = infiltration.MaxFlow,
                    InfiltrationVariationProfile = GetProfileName(mte, infiltration.Profile),
                    LightingSensibleGain = lightingGain.Sensible,
                    LightingLatentGain = lightingGain.Latent,
                    LightingVariationProfile = GetVariationProfile(mte, lightingGain.Profiles),
                    OccupancyDensity = occupancyGain.Density,
                    OccupancySensibleGain = occupancyGain.Sensible,
                    OccupancyLatentGain = occupancyGain.Latent,
                    OccupancyVariationProfile = GetVariationProfile(mte, occupancyGain.Profiles),
                    EquipmentSensibleGain = equipmentGain.Sensible,
                    EquipmentLatentGain = equipmentGain.Latent,
                    EquipmentVariationProfile = GetVariationProfile(mte, equipmentGain.Profiles)
                };
            }

            return result;
        }

        // Single- and multi-family buildings get a fixed pair whatever the year; other types are
        // bracketed by year, e.g. 2010 fails the 2006 and 2009 arms and matches the 2012 arm, and
        // any year after 2018 falls to the last entry.
        string[] GetBuildingPerformanceStandards(ModelSettings settings)
        {
            if (settings.BuildingType is BuildingType.SingleFamily or BuildingType.MultiFamily)
            {
                return ["ASHRAE 90.1 - 2018", "CIBSE TM59 (2017)"];
            }

            return settings.YearOfConstruction switch
            {
                <= 2006 => ["ASHRAE 90.1 - 2004"],
                <= 2009 => ["ASHRAE 90.1 - 2007"],
                <= 2012 => ["ASHRAE 90.1 - 2010"],
                <= 2015 => ["ASHRAE 90.1 - 2013"],
                <= 2018 => ["ASHRAE 90.1 - 2016"],
                _ => ["ASHRAE 90.1 - 2019"],
            };
        }

        AssumptionUValueData GetUValues(global::ixrarix.mte.project.DataStore mte, global::ixrarix.std.SpaceSummaryVector spaceSummaries)
        {
            // Requires at least one space summary.
            Contract.Assert(!spaceSummaries.IsEmpty);
            // Sets merge construction ids across spaces, so a construction shared by many spaces
            // counts once in its average.
            HashSet<string> expandedGlazingId = [];
            HashSet<string> expandedWallId = [];
            HashSet<string> expandedRoofId = [];
            foreach (var spaceSummary in spaceSummaries)
            {
                var cdb = spaceSummary.cdb_constructions;

                // A space without one of these keys adds nothing to that set.
                if (cdb.TryGetValue("roof", out var roof))
                {
                    expandedRoofId.UnionWith(roof);
                }

                if (cdb.TryGetValue("wall", out var wall))
                {
                    expandedWallId.UnionWith(wall);
                }

                if (cdb.TryGetValue("externalglazing", out var glazing))
                {
                    expandedGlazingId.UnionWith(glazing);
                }
            }

            // The materials vector stays alive until the method returns, so all three GetUValue
            // calls share it.
            using var materials = mte.get_materials();
            return new AssumptionUValueData(
                GetUValue(mte, materials, expandedWallId),
                GetUValue(mte, materials, expandedRoofId),
                GetUValue(mte, materials, expandedGlazingId));
        }

        // Unweighted mean of the U-values of the distinct constructions, with no area weighting:
        // walls of 0.3 and 0.5 give 0.4.
        double GetUValue(global::ixrarix.mte.project.DataStore mte, global::ixrarix.std.MaterialVector materials, IReadOnlyCollection<string> constructionIds)
        {
            var result = 0.0;
            foreach (var expandedId in constructionIds)
            {
                using var construction = mte.get_construction(expandedId);
                global::ixrarix.mte_csharp.get_uvalue(construction, materials, out var uValue, global::ixrarix.mte.ThermalValuesStandard.ASHRAE);
                result += uValue;
            }

            // An empty set leaves the loop with nothing done and returns 0 here, avoiding 0/0,
            // which would give NaN.
            if (constructionIds.Count <= 0)
            {
                return 0;
            }

            result /= constructionIds.Count;

            return result;
        }

        // Keeps the highest max_air_change_rate among infiltration exchanges given in air changes,
        // with that exchange's variation profile id.
        AssumptionInfiltrationData GetInfiltration(
            global::ixrarix.mte.project.DataStore mte,
            global::ixrarix.mte.SpaceSummary spaceSummary,
            global::ixrarix.mte.thermal.SpaceThermalData thermalData,
            ILogger logger)
        {
            // Starting at negative infinity lets the first qualifying rate win even when it is
            // zero or negative; the value stays infinite when nothing qualifies.
            var maximumFlow = double.NegativeInfinity;
            var profile = string.Empty;
            foreach (var airExchangeId in thermalData.air_exchanges)
            {
                using var airExchange = mte.get_air_exchange(airExchangeId, spaceSummary.mte_id);
                if (airExchange.type != global::ixrarix.mte.thermal.AirExchangeType.Infiltration)
                {
                    continue;
                }

                var airChangeUnits = airExchange.air_change_units;
                if (airChangeUnits != global::ixrarix.mte.thermal.AirExchangeAirChangeUnits.AirChanges)
                {
                    // Other units are logged and skipped, not converted.
                    logger.LogError($"Unexpected air exchange type {airChangeUnits}");
                    continue;
                }

                var maxAirChange = airExchange.max_air_change_rate;
                // Ties keep the earlier exchange: rates 0.5, 0.8, 0.8 give 0.8 with the second
                // exchange's profile.
                if (maxAirChange <= maximumFlow)
                {
                    continue;
                }

                maximumFlow = maxAirChange;
                profile = airExchange.variation_profile_id;
            }

            // With no qualifying exchange the result is 0 flow and the profile text "Unknown".
            return double.IsFinite(maximumFlow) ? new AssumptionInfiltrationData(maximumFlow, profile) : new AssumptionInfiltrationData(0, "Unknown");
        }

        // Either failed check is logged and returns default, giving zero consumption and a null
        // profile; for both accepted units the stored value is passed on as it is.
        AssumptionDomesticWaterHeatingData GetDomesticWaterHeating(global::ixrarix.mte.thermal.SpaceThermalData thermalData, ILogger logger)
        {
            // Only support the following DHW modes
            if (thermalData.dhw_consumption_unit is not (global::ixrarix.mte.thermal.DhwConsumptionUnit.LitresPerHour or global::ixrarix.mte.thermal.DhwConsumptionUnit.LitresPerHourPerMaxOccupancy))
            {
                logger.LogError($"Unexpected dhw consumption unit {thermalData.dhw_consumption_unit}");
                return default;
            }

            if (thermalData.dhw_consumption_pattern != global::ixrarix.mte.thermal.DhwConsumptionPattern.IndependentProfile)
            {
                logger.LogError($"Unexpected dhw consumption pattern {thermalData.dhw_consumption_pattern}");
                return default;
            }

            return new AssumptionDomesticWaterHeatingData(thermalData.dhw, thermalData.dhw_profile_id);
        }

        // A constant setpoint reports "Always On" as its profile, and the two-value type reports
        // setpoint_value1; an unlisted type throws, which ends Create.
        AssumptionThermalData GetThermalSettings(global::ixrarix.mte.thermal.ConditionSettings settings)
        {
            return settings.setpoint_type switch
            {
                global::ixrarix.mte.thermal.SetpointType.Constant => new AssumptionThermalData(settings.setpoint, settings.radiant_fraction, "Always On"),
                global::ixrarix.mte.thermal.SetpointType.Profile => new AssumptionThermalData(settings.setpoint, settings.radiant_fraction, settings.profile_id),
                global::ixrarix.mte.thermal.SetpointType.TwoValues => new AssumptionThermalData(settings.setpoint_value1, settings.radiant_fraction, settings.profile_id),
                _ => throw new ArgumentOutOfRangeException(nameof(settings),
                    settings.setpoint_type,
                    default)
            };
        }

        AssumptionInternalGainData GetInternalGains(
            global::ixrarix.mte.project.DataStore mte,
            global::ixrarix.mte.SpaceSummary spaceSummary,
            global::ixrarix.mte.thermal.SpaceThermalData thermalData)
        {
            // Accumulators start at zero with empty profile sets, so a space with no gains reports
            // zeros and its profile texts become "Unknown".
            var lightingGain = new AssumptionGainData(0, 0, []);
            var equipmentGain = new AssumptionGainData(0, 0, []);
            var occupancyGain = new AssumptionOccupancyGainData(0, 0, 0, []);
            var floorArea = spaceSummary.floor_area;
            foreach (var internalGainId in thermalData.gains)
            {
                // Each gain is fetched with the space's id and disposed at the end of its
                // iteration.
                using var internalGain = mte.get_internal_gain(internalGainId, spaceSummary.mte_id);

                switch (internalGain.type)
                {
                    case global::ixrarix.mte.thermal.InternalGainType.People:
                    {
                        occupancyGain.Sensible += internalGain.sensible;
                        occupancyGain.Latent += internalGain.latent;
                        // Densities of several people gains are combined as people per m² and kept
                        // in m² per person. Sensible and latent values are added unconverted, unlike
                        // lighting and equipment, which are made per m².
                        var density = OccupantDensityToSqMetrePerPerson(internalGain.floor_area_per_person, spaceSummary.floor_area, (global::ixrarix.mte.thermal.OccupantDensityInputMode) internalGain.units_index);
                        // Zero marks "no density yet"; two gains of 10 m² per person combine to
                        // 10·10/20 = 5, matching 0.1 + 0.1 = 0.2 people per m².
                        occupancyGain.Density = occupancyGain.Density == 0 ? density : occupancyGain.Density * density / (occupancyGain.Density + density);
                        // The sets drop repeated profile ids, and GetVariationProfile describes
                        // only the first id the set enumerates.
                        occupancyGain.Profiles.Add(internalGain.variation_profile_id);

                        break;
                    }

                    case global::ixrarix.mte.thermal.InternalGainType.FluorescentLighting:
                    case global::ixrarix.mte.thermal.InternalGainType.TungstenLighting:
                    case global::ixrarix.mte.thermal.InternalGainType.GeneralLighting:
                    case global::ixrarix.mte.thermal.InternalGainType.TaskLighting:
                    case global::ixrarix.mte.thermal.InternalGainType.DisplayLighting:
                    case global::ixrarix.mte.thermal.InternalGainType.ProcessLighting:
                    {
                        // units_index is cast to the lighting mode; absolute watts are divided by
                        // floor area, e.g. 200 W over 40 m² gives 5 W/m², and lux input throws.
                        lightingGain.Sensible += LightingGainToWattPerSqMetre(internalGain.sensible, floorArea, (global::ixrarix.mte.thermal.LightingInputMode) internalGain.units_index);
                        lightingGain.Latent += LightingGainToWattPerSqMetre(internalGain.latent, floorArea, (global::ixrarix.mte.thermal.LightingInputMode) internalGain.units_index);
                        lightingGain.Profiles.Add(internalGain.variation_profile_id);

                        break;
                    }

                    case global::ixrarix.mte.thermal.InternalGainType.Machinery:
                    case global::ixrarix.mte.thermal.InternalGainType.Misc:
                    case global::ixrarix.mte.thermal.InternalGainType.Cooking:
                    case global::ixrarix.mte.thermal.InternalGainType.Computers:
                    case global::ixrarix.mte.thermal.InternalGainType.DataCenterEquipment:
                    case global::ixrarix.mte.thermal.InternalGainType.Refrigeration:
                    case global::ixrarix.mte.thermal.InternalGainType.ProcessEquipment:
                    case global::ixrarix.mte.thermal.InternalGainType.LocalFans:
                    case global::ixrarix.mte.thermal.InternalGainType.Transformers:
                    case global::ixrarix.mte.thermal.InternalGainType.Motors:
                    {
                        // Equipment follows the lighting rule: per-m² values pass through and
                        // absolute watts are divided by floor area.
                        equipmentGain.Sensible += EquipmentGainToWattPerSqMetre(internalGain.sensible, floorArea, (global::ixrarix.mte.thermal.PowerGainInputMode) internalGain.units_index);
                        equipmentGain.Latent += EquipmentGainToWattPerSqMetre(internalGain.latent, floorArea, (global::ixrarix.mte.thermal.PowerGainInputMode) internalGain.units_index);
                        equipmentGain.Profiles.Add(internalGain.variation_profile_id);

                        break;
                    }

                    // Any gain type outside the listed groups throws, which ends the whole Create
                    // call.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            return new AssumptionInternalGainData(lightingGain, equipmentGain, occupancyGain);
        }

        // Returns the group profile's reference name, or "None" when the lookup gives null.
        string GetProfileName(global::ixrarix.mte.project.DataStore mte, string profileId)
        {
            using var groupProfile = mte.get_group_profile(profileId);

            return groupProfile?.reference ?? "None";
        }

        // Describes only the first profile id. Compact, Scripted and FreeForm reduce to their type
        // name, while Modulating and Absolute become multi-line text from annual data if present,
        // otherwise weekly data, otherwise "Unknown".
        string GetVariationProfile(global::ixrarix.mte.project.DataStore mte, IReadOnlyCollection<string> profileIds)
        {
            var profileId = profileIds.FirstOrDefault();
            if (profileId == null)
            {
                return "Unknown";
            }

            using var groupProfile = mte.get_group_profile(profileId);
            switch (groupProfile.type)
            {
                case global::ixrarix.mte.profiles.ProfileType.Compact:
                    return "Compact";

                case global::ixrarix.mte.profiles.ProfileType.Scripted:
                    return "Scripted";

                case global::ixrarix.mte.profiles.ProfileType.FreeForm:
                    return "FreeForm";

                case global::ixrarix.mte.profiles.ProfileType.Modulating:
                case global::ixrarix.mte.profiles.ProfileType.Absolute:
                {
                    if (groupProfile.annual_data.has_value())
                    {
                        using var annualData = groupProfile.annual_data.value();
                        var builder = new StringBuilder();
                        foreach (var entry in annualData.weekly_values)
                        {
                            // One line per annual range, e.g. days 1 to 90 become "  001-090"
                            // followed by the weekly profile id; the weekly profiles are not
                            // expanded further.
                            builder.AppendLine($"  {entry.from_day:D3}-{entry.to_day:D3} {entry.weekly_profile_id}");
                        }

                        return builder.ToString();
                    }

                    if (!groupProfile.weekly_data.has_value())
                    {
                        return "Unknown";
                    }

                    using var weeklyProfile = groupProfile.weekly_data.value();
                    // Days sharing a daily profile id are grouped under one heading in order of
                    // first appearance, e.g. Mon–Fri on one id and Sat, Sun, Hol on another give
                    // the two headings "Mon, Tue, Wed, Thu, Fri" and "Sat, Sun, Hol".
                    var dailyIds = weeklyProfile.daily_profiles.Zip(ShortDays).GroupBy(t => t.First, t => t.Second);
                    var result = new StringBuilder();
                    foreach (var grouping in dailyIds)
                    {
                        result.AppendJoin(", ", grouping).AppendLine();
                        using var dailyProfile = mte.get_daily_profile(grouping.Key);
                        var values = new List<global::ixrarix.mte.profiles.ProfileDayValue>();
                        // Keeps the first point, the last point and any point differing from the
                        // last kept value by more than 0.0001, so flat runs collapse: values 0 at
                        // 0h and 6h, then 1 at 8h, 18h and 24h keep the 0h, 8h and 24h points.
                        for (var i = 0; i < dailyProfile.daily_values.Count; i++)
                        {
                            var value = dailyProfile.daily_values[i];
                            if (values.Count == 0 || i == dailyProfile.daily_values.Count - 1 || Math.Abs(values[^1].value - value.value) > 0.0001)
                            {
                                values.Add(value);
                            }
                        }

                        // Each kept point opens an interval closed by the next kept point; the
                        // example prints "00:00-08:00 0" and "08:00-00:00 1", since hh shows only
                        // the hours part of a 24-hour TimeSpan. Values show at most two decimals.
                        for (var i = 0; i < values.Count - 1; i++)
                        {
                            var value = values[i];
                            var nextValue = values[i + 1];

                            result.AppendLine($"  {TimeSpan.FromHours(value.time_of_day):hh\\:mm}-{TimeSpan.FromHours(nextValue.time_of_day):hh\\:mm} {value.value:0.##}");
                        }
                    }

                    return result.ToString();
                }

                // An explicitly unknown type gives "Unknown", while any other enum value throws.
                case global::ixrarix.mte.profiles.ProfileType.Unknown:
                {
                    return "Unknown";
                }

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        // Watts become W/m² by dividing by floor area; as this is double division, a zero area
        // yields infinity or NaN rather than an exception.
        double LightingGainToWattPerSqMetre(double value, double area, global::ixrarix.mte.thermal.LightingInputMode inputMode)
        {
            return inputMode switch
            {
                global::ixrarix.mte.thermal.LightingInputMode.LightingWattsPerSqMeter => value,
                global::ixrarix.mte.thermal.LightingInputMode.LightingWatts => value / area,
                global::ixrarix.mte.thermal.LightingInputMode.LightingLux => throw new NotSupportedException(),
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        double EquipmentGainToWattPerSqMetre(double value, double area, global::ixrarix.mte.thermal.PowerGainInputMode inputMode)
        {
            return inputMode switch
            {
                global::ixrarix.mte.thermal.PowerGainInputMode.PowerWattsPerSqMeter => value,
                global::ixrarix.mte.thermal.PowerGainInputMode.PowerWatts => value / area,
                _ => throw new ArgumentOutOfRangeException()
            };
        }

        // Returns m² per person; a zero people count yields infinity through double division.
        double OccupantDensityToSqMetrePerPerson(double value, double area, global::ixrarix.mte.thermal.OccupantDensityInputMode inputMode)
        {
            return inputMode switch
            {
                global::ixrarix.mte.thermal.OccupantDensityInputMode.M2PerPerson => value,
                global::ixrarix.mte.thermal.OccupantDensityInputMode.NumberOfPeople => area / value,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }

    private record struct AssumptionUValueData(double ExternalWall, double Roofing, double Glazing);

    /// <summary>
    /// Profile holds a profile id or the "Always On" label from GetThermalSettings.
    /// </summary>
    private record struct AssumptionThermalData(double Setpoint, double RadiantFraction, string? Profile);

    private record struct AssumptionDomesticWaterHeatingData(double Consumption, string? Profile);

    private record struct AssumptionInfiltrationData(double MaxFlow, string Profile);

    private record struct AssumptionInternalGainData(AssumptionGainData Lighting, AssumptionGainData Equipment, AssumptionOccupancyGainData Occupancy);

    /// <summary>
    /// These record structs hold a reference to their HashSet, so copies of a record share and add
    /// to the same set.
    /// </summary>
    private record struct AssumptionGainData(double Sensible, double Latent, HashSet<string> Profiles);

    private record struct AssumptionOccupancyGainData(double Sensible, double Latent, double Density, HashSet<string> Profiles);
}
