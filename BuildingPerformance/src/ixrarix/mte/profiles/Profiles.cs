/*
 * Defines profile kinds, unit systems and day indices.
 */
using System;

namespace ixrarix.mte.profiles
{
  #region Enum
  public enum ProfileType
  {
    Unknown,
    Modulating,
    Absolute,
    Compact,
    FreeForm,
    Scripted,
  }

  public enum UnitsType
  {
    NA = -1,
    SI = 0,
    IP = 1
  }

  public enum WeekDayIndex
  {
    Monday,
    Tuesday,
    Wednesday,
    Thursday,
    Friday,
    Saturday,
    Sunday,
    Holiday,

    SpaceDesignDayHeating,
    SpaceDesignDayCooling,
    SystemDesignDayHeating,
    SystemDesignDayCooling,
    /// <summary>
    /// Last 12 equals the count of the entries above: seven weekdays, Holiday 7 and four design
    /// days 8 to 11.
    /// </summary>
    Last
  };
  #endregion
}
