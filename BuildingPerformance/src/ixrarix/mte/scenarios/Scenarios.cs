/*
 * Defines scenario actions, filter comparisons and joins, parameter types and variable categories.
 * Inside this namespace an unqualified Action names the enum declared here, not System.Action,
 * even though System is imported.
 */
using System;


namespace ixrarix.mte.scenarios
{
#region Enum
   public enum Action
   {
      Assign = 0,
      Increment,
      Decrement,
      Scale,
      AddLayersOnOuterFace,
      AddLayersOnInnerFace,
      ReplaceOutermostCavity,
      AddExtGlazingByPercentAreaRemoveExistingGlazing,
      AddExtGlazingByPercentAreaKeepExistingGlazing,
      Create,
   }

  public enum FilterCompare
   {
      LT,
      LE,
      GT,
      GE,
      EQ,
      NE,
      LIKE,
      IS,
   }

  public enum FilterJoin
  {
    AND,
    OR
  };


   /// <summary>
   /// Number is set equal to First, so both are 0 and default(ParameterType) is Number. None is 17,
   /// partway down the list, and Last 24 is one past CommaSeparatedValues 23.
   /// </summary>
   public enum ParameterType
   {
      First,
      Number = First,
      EnergySourceFuelCode,
      ProfileId,
      ApacheSystemId,
      OpaqueConstructionId,
      GlazedConstructionId,
      AirExchangeId,
      GainId,
      ThermalTemplateId,
      CdbShadeType,
      MacrofloOpeningId,
      SurfaceType,
      CoolingMechanism,
      FreeCooling,
      Boolean,
      String,
      Integer,
      None,
      AirExchangeAdjacentCondition,
      DhwStorageInsulationType,
      DhwStorageLossMode,
      PlantProfilePattern,
      AuxEnergyMethod,
      CommaSeparatedValues,
      Last
   };

   public enum VariableCategory
   {
      None,
      RoomConditions,
      ApacheSystem,
      Construction,
      CdbGlazed,
      Renewables,
      Model,
      MacrofloOpening,
      Profile,
   };

#endregion
}
