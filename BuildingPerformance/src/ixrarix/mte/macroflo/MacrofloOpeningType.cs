/*
 * Defines opening types 0 to 11; NumMacrofloOpeningTypes 12 equals their count and lies outside
 * the range of real types.
 */
namespace ixrarix.mte.macroflo
{
  #region Enums
  public enum MacrofloOpeningType
  {
    CustomSharpEdgeOrifice = 0,
    WindowDoorSideHung = 1,
    WindowCentreHung = 2,
    WindowTopHung = 3,
    WindowBottomHung = 4,
    ParallelHungWindowsFlaps = 5,
    WindowSash = 6,
    SlidingRollerDoor = 7,
    Louvre = 8,
    Grille = 9,
    Duct = 10,
    AcousticDuct = 11,
    NumMacrofloOpeningTypes = 12,
  };
  #endregion

}
