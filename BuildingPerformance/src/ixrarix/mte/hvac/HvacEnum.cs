/*
 * Defines zone classifications and polynomial forms. HvacZoneType and RoomZoneType share the
 * values 0 to 2 for Unset, Adiabatic and Assigned, and only HvacZoneType adds EmptyHvacZone 3
 * before Unknown.
 */
using ixrarix.mte.profiles;
using ixrarix.mte.thermal;

namespace ixrarix.mte.hvac
{
  #region Enums

  public enum HvacZoneType
    {
      UnsetHvacZone = 0,
      AdiabaticHvacZone = 1,
      AssignedHvacZone = 2,
      EmptyHvacZone = 3,
      Unknown = 4,
    };

  public enum PolynomialForm
    {
      BiCubic = 0,
      BiQuadratic = 1,
      Quadratic = 2,
      Cubic = 3,
      Linear = 4,
      Const = 5,
      Unknown = 6,
    };

  public enum RoomZoneType
    {
      Unset = 0,
      Adiabatic = 1,
      Assigned = 2,
      Unknown = 3,
    };

  #endregion
}
