/*
 * Defines per-space configuration slots, space kinds, shade kinds and frameworks.
 */
using System;

namespace ixrarix.mte.spatial.proxies
{
  /// <summary>
  /// Slots 4 to 12 follow the ConCat order, so Config = ConCat + 4, and slots 13 to 16 follow the
  /// MfoCat order, so Config = MfoCat + 13; for example MfoCat.Door 3 gives MacrofloDoor 16.
  /// </summary>
  public enum Config
  {
      ThermalTemplate = 0,
      MainSystem,
      DhwSystem,
      AuxSystem,
      RoofConstruction,
      CeilingConstruction,
      WallConstruction,
      PartitionConstruction,
      GroundFloorConstruction,
      RooflightConstruction,
      ExternalGlazingConstruction,
      InternalGlazingConstruction,
      DoorConstruction,
      MacrofloRooflight,
      MacrofloExternalGlazing,
      MacrofloInternalGlazing,
      MacrofloDoor,
  };

  /// <summary>
  /// Void, ReturnAirPlenum and SupplyAirPlenum are each one higher here than in thermal
  /// SpaceSubType, where Room takes 0.
  /// </summary>
  public enum SpaceType
   {
     Standard = 0,           
     Adiabatic,       

     Void,           
     ReturnAirPlenum,
     SupplyAirPlenum, 
   };

  public enum ShadeType
   {
      Local = 0,
      Topographical	
   };

  public enum Framework {
    ASHRAE,
    ICL
  }  
}
