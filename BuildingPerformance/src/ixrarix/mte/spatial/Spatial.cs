/*
 * Defines spatial classifications for adjacency, landscape, openings, space and surface types,
 * translucency and trees.
 */
using ixrarix.mte.profiles;


namespace ixrarix.mte.spatial
{
  #region Enums
  /// <summary>
  /// Differs from thermal AdjacentCondition from value 2 on: here 2 is TempFromProfile, there it is
  /// AdjacentSpace.
  /// </summary>
  public enum AdjacentCondition
  {
    OutsideAir,
    OutsideAirPlusOffset,
    TempFromProfile,
    AdjacentRoom,
    InternalPartition,
  };

  public enum LandscapeType
  {
    Boundary,
    Turf,
    Shrubs,
    Groundcover,
    MixedVegetation,
    Wetlands,
    VegetatedShade,
    PerviousHardLandscape,
    HardLandscape,
    Pavement,
    Road,
    Water,
    Parking,
  };

  public enum OpeningType
  {
    Unknown,
    Window,
    Door,
    Hole,
  };

  public enum SpaceType
  {
    Unknown,
    BuildingSpace,
    LocalShade,
    TopographicalShade,
    AdjacentBuilding,
    TranslucentShade,
  };

  public enum SurfaceType
  {
    /// <summary>
    /// First = Floor resolves to 1 and skips Unknown 0; Last is 4, so First &lt;= v &lt; Last
    /// covers only Floor, Ceiling and Wall.
    /// </summary>
    First = Floor,
    Unknown = 0,
    Floor,
    Ceiling,
    Wall,
    Last,
  };

  public enum TranslucencyType
  {
    Annual,
    Monthly,
    Construction,
  };

  public enum TreeType
  {
    Hardwood,
    Conifer,
    Evergreen,
    Palm,
  };
  #endregion

}
