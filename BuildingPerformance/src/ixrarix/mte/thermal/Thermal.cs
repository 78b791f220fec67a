/*
 * Defines thermal-model codes for adjacency, air exchange, plant profiles, capacity units, hot
 * water, flow rates, internal gains, input modes, setpoints and space subtypes.
 */
using System;
using ixrarix.mte.profiles; 	

namespace ixrarix.mte.thermal
{
#region Enums
  public enum AdjacentCondition
  {
    /// <summary>
    /// First = OutsideAir resolves to 0 even though it is declared first, and Last is 4, one past
    /// FromProfile 3.
    /// </summary>
    First = OutsideAir,
    OutsideAir = 0,
    OutsideAirPlusOffset,
    AdjacentSpace,
    FromProfile,
    Last,
  };

  public enum AirExchangeType
  {
    Infiltration,
    NatVent,
    MechVent,

    /// <summary>
    /// MaxAirExchangeType 3 equals the count of the three exchange types before it.
    /// </summary>
    MaxAirExchangeType
  };

  public enum AuxPlantProfilePattern
   {
      LinkedToHeatingProfile = 0,
      LinkedToCoolingProfile = 1,
      IndependentProfile = 2,
      /// <summary>
      /// Last is set explicitly to 3, one past IndependentProfile 2, and First is another name for
      /// LinkedToHeatingProfile 0.
      /// </summary>
      Last = 3,
      First = LinkedToHeatingProfile,      
   };   

  public enum CapacityUnit
  {
      /// <summary>
      /// Unlimited -1 lies below the real units, so default(CapacityUnit) is Kilowatts.
      /// </summary>
      Unlimited = -1,
      Kilowatts = 0,
      WattsPerMetreSquared = 1,
  };

  public enum ConditionedFlag
  {
    NotApplicable = 0,
    Yes = 1,
    NoFreeFloating = 2,
    NoTempered = 3,
  };

  public enum DhwConsumptionPattern
    {
      LinkedToOccupancy = 0,
      IndependentProfile = 1,
    }   
  
  public enum DhwConsumptionUnit
    {
      LitresPerHourPerson = 0,
      LitresPerHour = 1,
      LitresPerHourPerMetreSquared = 2,
      LitresPerHourPerMaxOccupancy = 3,
    }   

  public enum FlowrateUnits
  {
      /// <summary>
      /// None -1 is not the default; an unset FlowrateUnits reads as AirChangesPerHour 0.
      /// </summary>
      None = -1,

      AirChangesPerHour = 0,
      LitresPerSecond = 1,
      LitresPerSecondPerSqMetre = 2,
      LitresPerSecondPerPerson = 3,
      LitresPerSecondPerSqMetreFacade = 4
  };

   public enum HVACSystemsMethodology {
      NoMethodology = 0, 
      ApacheSystemsMethod = 1,
      ApacheHVACMethod = 2
   };

  public enum InternalGainType
  {
    /// <summary>
    /// First is another name for FluorescentLighting 0, and Last 17 is one past Motors 16, which
    /// gives 17 gain types.
    /// </summary>
    First = FluorescentLighting,
    FluorescentLighting = 0,
    TungstenLighting,
    Machinery,
    Misc,
    Cooking,
    Computers,
    People,
    GeneralLighting,
    TaskLighting,
    DisplayLighting,
    ProcessLighting,
    DataCenterEquipment,
    Refrigeration,
    ProcessEquipment,
    LocalFans,
    Transformers,
    Motors,
    Last
  };

   public enum LightingInputMode {
      LightingWattsPerSqMeter = 0,
      LightingWatts,
      LightingLux
   };



   public enum PowerGainInputMode {
      PowerWattsPerSqMeter = 0,
      PowerWatts
   };

   public enum OccupantDensityInputMode {
      M2PerPerson = 0,
      NumberOfPeople
   };

  public enum SetpointType
    {
      Constant = 0,
      Profile = 1,
      TwoValues = 2
    }

  public enum SpaceSubType
  {
    Room = 0,
    Void = 1,
    ReturnAirPlenum = 2,
    SupplyAirPlenum = 3
  };

  public enum SupplyConditionType
  {
    ExternalAir = 0,
    TemperatureFromProfile = 1
  };

#endregion
}
