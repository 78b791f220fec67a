namespace Eltador.BuildingPerformance.Cli.Results;

/// <summary>
/// Result variables from simulation
/// </summary>
internal static class ResultVariables
{
	/// <summary>
	/// Cumulative space heating energy (electricity and natural gas) from PRM (kWh).
	/// The limit values for the design model (efficiency), defined by the energy simulation software used for generating the proposed design energy model, for the following building components shall comply with 90.1-2019 Table 11.5.3
	/// </summary>
	public const string SpaceHeating = "prm/spaceHeating";

	/// <summary>
	/// Service Water Heating, including all SWH uses such as lavatory faucets, showers, kitchen and food preparation, and mechanical and laboratory use (kWh). The service water heating system including service water heating equipment used to heat and temper the water shall comply with minimum efficiency ratings as specified in 90.1-2019 Table 7.2.9 when tested and rated in accordance with the applicable test procedure.
	/// </summary>
	public const string ServicesWaterHeating = "prm/servicesWaterHeating";

	/// <summary>
	/// Cumulative space cooling energy (electricity) from PRM (kWh). The heating, ventilating, and air-conditioning equipment other than unitary air conditioners shall comply with equipment efficiency requirements in 90.1-2019 Table 6.8.1F to 6.8.1L when tested and rated in accordance with 90.1-2019 Table 11.3.1.
	/// </summary>
	public const string SpaceCooling = "prm/spaceCooling";

	/// <summary>
	/// Cumulative total electricity energy (kWh).
	/// </summary>
	public const string TotalElectricity = "fuel/electricity/energy/total";

	/// <summary>
	/// Cumulative total natural gas energy (ft³).
	/// </summary>
	public const string TotalNaturalGas = "fuel/naturalGas/energy/total";

	/// <summary>
	/// Interior lighting (electricity) propsosed lighting power density (W / ft²).
	/// </summary>
	public const string InteriorLighting = "prm/interiorLighting";

	/// <summary>
	/// Exterior lighting (electricity) proposed lighting power density (W / ft²).
	/// </summary>
	public const string ExteriorLighting = "prm/exteriorLighting";

	/// <summary>
	/// Interior lighting process (electricity) proposed lighting power density (W / ft²).
	/// </summary>
	public const string InteriorLightingProcess = "prm/interiorLightingProcess";

	/// <summary>
	/// Interior lighting unregulated (electricity) proposed lighting power density (W / ft²).
	/// </summary>
	public const string InteriorLightingUnregulated = "prm/interiorLightingUnregulated";

	/// <summary>
	/// Receptacle (electricity) proposed receptacle power density (W / ft²).
	/// </summary>
	public const string ReceptacleEquipment = "prm/receptacleEquipment";

	/// <summary>
	/// Refrigeration (electricity) proposed refrigeration power density (W / ft²).
	/// </summary>
	public const string Refrigeration = "prm/refrigeration";

	/// <summary>
	/// Data center (electricity) proposed refrigeration power density (W / ft²).
	/// </summary>
	public const string DataCenterEquipment = "prm/dataCenterEquipment";

	/// <summary>
	/// Cooking (electricity) proposed cooking power density (W / ft²).
	/// </summary>
	public const string Cooking = "prm/cooking";

	/// <summary>
	/// Elevator and escalator (electricity) proposed interior lighting power density (W / ft²).
	/// </summary>
	public const string ElevatorsEscalators = "prm/elevatorsEscalators";

	/// <summary>
	/// Other Process (IT equipment) (electricity) proposed missel power density (W / ft²).
	/// </summary>
	public const string OtherProcess = "prm/otherProcess";

	/// <summary>
	/// Operational Carbon CO2e emissions (lb CO2e).
	/// </summary>
	public const string Carbon = "carbon/totalCarbon";

	/// <summary>
	/// Dry bulb temperature (F)
	/// </summary>
	public const string OutsideTemperature = "weather/dryBulbTemperature";

	/// <summary>
	/// Internal heat gain for each room; the asterisk is a placeholder for the room, which is
	/// filled in from the room guid when the result is read.
	/// </summary>
	public const string RoomInternalGain = "space/*/internalGain";

	/// <summary>
	/// Solar heat gain for each room; as with the other space paths, the asterisk stands for the
	/// room.
	/// </summary>
	public const string RoomSolarGain = "space/*/solarGain";

	/// <summary>
	/// Predicted Mean Vote thermal comfort index (-3 to +3), which indicates if a space is too cold (negative values) or too hot (positive values) based on occupant time schedules.
	/// </summary>
	public const string RoomPmvMin = "space/*/pmvMin";

	/// <summary>
	/// Peak Predicted Mean Vote thermal comfort index (-3 to +3), which indicates if a space is too cold (negative values) or too hot (positive values) based on occupant time schedules.
	/// </summary>
	public const string RoomPmvMax = "space/*/pmvMax";

	/// <summary>
	/// Sensible heating load met by the plant for each room.
	/// </summary>
	public const string RoomHeatingPlantSensibleLoad = "space/*/heatingPlantSensibleLoad";

	/// <summary>
	/// Sensible cooling load met by the plant for each room.
	/// </summary>
	public const string RoomCoolingPlantSensibleLoad = "space/*/coolingPlantSensibleLoad";

	/// <summary>
	/// Room heating load for each system; when the result is read, the asterisk is replaced with
	/// the system id.
	/// </summary>
	public const string SystemHeatingLoad = "apsys/*/load/roomHeatingLoad";

	/// <summary>
	/// Room cooling load for each system; the asterisk is replaced with the system id.
	/// </summary>
	public const string SystemCoolingLoad = "apsys/*/load/roomCoolingLoad";

	/// <summary>
	/// Boiler energy for each system, excluding domestic hot water.
	/// </summary>
	public const string SystemBoilerNonDhwEnergy = "apsys/*/energy/boilerNonDhwEnergy";

	/// <summary>
	/// Chiller energy for each system.
	/// </summary>
	public const string SystemChillerEnergy = "apsys/*/energy/chillerEnergy";

	/// <summary>
	/// Variables read once for the whole model, with no scope. Each access builds a new array, so
	/// callers cannot change the list.
	/// </summary>
	public static string[] Global => [
			SpaceHeating,
			ServicesWaterHeating,
			SpaceCooling,
			TotalElectricity,
			TotalNaturalGas,
			InteriorLighting,
			ExteriorLighting,
			InteriorLightingProcess,
			InteriorLightingUnregulated,
			ReceptacleEquipment,
			Refrigeration,
			DataCenterEquipment,
			Cooking,
			ElevatorsEscalators,
			OtherProcess,
			Carbon,
			OutsideTemperature,
		];

	/// <summary>
	/// Paths read once for every room. Each entry must keep the asterisk placeholder.
	/// </summary>
	public static string[] Room => [
			RoomSolarGain,
			RoomInternalGain,
			RoomPmvMin,
			RoomPmvMax,
			RoomHeatingPlantSensibleLoad,
			RoomCoolingPlantSensibleLoad,
		];

	/// <summary>
	/// Paths read once for every distinct primary system id. Each entry must keep the asterisk
	/// placeholder.
	/// </summary>
	public static string[] System => [
			SystemHeatingLoad,
			SystemCoolingLoad,
			SystemBoilerNonDhwEnergy,
			SystemChillerEnergy,
		];

	/// <summary>
	/// Every known path in the order Global, Room, System. Built again on each access.
	/// </summary>
	public static string[] All => [
			.. Global,
			.. Room,
			.. System
		];
}
