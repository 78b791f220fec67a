/*
 * Defines project-level option codes for construction categories, weather, convection models,
 * solar analysis and id kinds. Several enums bracket their members with First and Last: First is
 * another name for the lowest real member and Last is one past the highest, so First <= v < Last
 * covers every real member. The solar analysis enums each store their value in a single byte.
 */
using System;


namespace ixrarix.mte.project
{
  #region Enums
  public enum ConCat
   {
      /// <summary>
      /// First = Roof resolves to 0 even though Roof is declared after it, and Last is 9, one past
      /// Door 8. ToString on 0 may return either First or Roof, because .NET returns one of the
      /// names that share a value.
      /// </summary>
      First = Roof,
      Roof = 0,
      Ceiling,
      Wall,
      Partition,
      GroundFloor,
      RoofLight,
      ExternalGlazing,
      InternalGlazing,
      Door,
      Last,
  };

  public enum DesignWeatherSource
  {
      ASHRAE,
      Custom,
      APL,
      User
  };

  public enum ExternalConvectionModel
  {
      McAdams,
      AshraeSimple
  };

  public enum IdType
  {
    /// <summary>
    /// First is another name for DailyProfile 1, and no member is 0, so default(IdType) has no
    /// name; Last 27 is one past MiscEnergy 26.
    /// </summary>
    First = DailyProfile,
    DailyProfile = 1,
    GroupProfile,
    OpaqueConstruction,
    GlazedConstruction,
    OpaqueMaterial,
    GlazedMaterial,
    ApacheSystem,
    InternalGain,
    AirExchange,
    ThermalTemplate,
    SpatialModel,
    SpatialBuilding,
    SpatialSpace,
    SpatialSurface,
    SpatialOpening,
    SpatialPointObject,
    SpatialPlanarObject,
    PvType,
    PvPanel,
    ConstructionLayers,
    MacrofloPressureCoefficient,
    MacrofloOpening,
    HvacNetwork,
    HvacComponent,
    HvacConnection,
    MiscEnergy,
    Last
  };



  public enum InternalAirEmissivityModel
  {
      On,
      Off,
  };

  public enum InternalConvectionModel
  {
      CibseFixedValues,
      AlamdariHammond,
      CibseVariableValues,
      BsEn15265 // = 3
  };

  /// <summary>
  /// The four members repeat the last four ConCat categories but start from 0, so MfoCat equals
  /// ConCat minus 5; for example ConCat.Door 8 gives MfoCat.Door 3.
  /// </summary>
  public enum MfoCat
  {
      First = RoofLight,
      RoofLight = 0,
      ExternalGlazing,
      InternalGlazing,
      Door,
      Last,
  };

  public enum MiscEnergyUseType
  {
      ExteriorLighting  = 0,
      ElevatorMotor     = 1,
      Escalators        = 2,
      Pumps             = 3,
      ProcessFans       = 4,
      ElevatorFan       = 5,
      ElevatorLighting  = 6,
      Refrigeration     = 7
  };

  public enum ResultsSpecType
   {
     SpecTypeNotSet = 0,
     KernelTemplate = 1,
     TimestepOutput = 2
   }

  public enum SkyRadiationModel
  {
    BlackBodyAtAirTemperature,
    Cibse,
  };

  public enum SolarAnalysisEngine
   {
      SunCast,
      Radiance,   
      RayTracing,
   };

  public enum SolarAnalysisGridPointSide: Byte
    {
        External,
        Internal,
        Both,
    };

  public enum SolarAnalysisGridType: Byte
    {
        SurfOnly,
        OpenOnly,
        SurfOpen,
        Plane,
    };

  public enum SolarAnalysisMeshType: Byte
    {
        PerFacet,
        PerPoint,
        PntCloud,
        Cells,
        Contours,
    };

  public enum SolarAnalysisOutputFormat: Byte
    {
        Shd,
        Gltf,
        Vtk,
        VeShd,
    };

  public enum SolarAnalysisOutputType
    {
        Energy,
        Exposure,
        Lux,
        DaylightFactor,
        MRT,
        UTCI
    };

  public enum SolarAnalysisSkyModel: Byte
    {
        Isotropic,
        SimpleSandia,
        HayDavies,
        Reindl,
        Perez,
    };

  public enum SolarRadiationModel
   { 
      Off = 0,
      Anisotropic = 1,
      Isotropic = 2,
   };


  /// <summary>
  /// SunCast, Radiance and RayTracing are each one higher here than in SolarAnalysisEngine, because
  /// Off takes 0.
  /// </summary>
  public enum SolarShadingMode
   {
     Off = 0,
     SunCast = 1,
     Radiance = 2,
     RayTracing = 3
   };

  public enum TerrainType
  {
    Country,
    Suburbs,
    City,
  };

  public enum WindExposure
  {
    /// <summary>
    /// Numbering starts at 1, so default(WindExposure), which is 0, names no member.
    /// </summary>
    Sheltered = 1,
    Normal = 2,
    Severe = 3
  };



  #endregion
}
