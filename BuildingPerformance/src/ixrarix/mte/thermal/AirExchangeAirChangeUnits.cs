/*
 * Lists a single air-change unit, AirChanges, whose implicit value is 0.
 */
namespace ixrarix.mte.thermal {

public enum AirExchangeAirChangeUnits {
  AirChanges,
}

}
