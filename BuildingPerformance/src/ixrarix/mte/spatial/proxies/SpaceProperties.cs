/*
 * Defines a byte-sized sharing option and the building-type codes.
 */
namespace ixrarix.mte.spatial.proxies
{
  public enum BuildingSystems : byte
  {
    AllowSharing  = 0,
    EnsureUnique  = 1
  };

  /// <summary>
  /// Values 0 to 32 have no gaps, Last 33 equals their count, and First is another name for
  /// AutomotiveFacility 0, so First &lt;= v &lt; Last covers all 33 types.
  /// </summary>
  public enum BuildingType
  {
   AutomotiveFacility = 0,
   ConventionCenter = 1,
   Courthouse = 2,
   DiningBarLoungeOrLeisure = 3,
   DiningCafeteriaOrFastFood = 4,
   DiningFamily = 5,
   Dormitory = 6,
   ExerciseCenter = 7,
   FireStation = 8,
   Gymnasium = 9,
   HealthcareClinic = 10,
   Hospital = 11,
   HotelOrMotel = 12,
   Library = 13,
   ManufacturingFacility = 14,
   MotionPictureTheater = 15,
   Multifamily = 16,
   Museum = 17,
   Office = 18,
   ParkingGarage = 19,
   Penitentiary = 20,
   PerformingArtsTheater = 21,
   PoliceStation = 22,
   PostOffice = 23,
   ReligiousFacility = 24,
   Retail = 25,
   SchoolOrUniversity = 26,
   SingleFamily = 27,
   SportsArena = 28,
   TownHall = 29,
   Transportation = 30,
   Warehouse = 31,
   Workshop = 32,
   Last = 33,
   First = AutomotiveFacility
  };
}
