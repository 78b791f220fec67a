/*
 * Maps the program's building-type and room-type enums onto the simulation engine's building types
 * and space-use types, with one case per listed source value. A value without a case throws
 * ArgumentOutOfRangeException. A member added to either source enum therefore needs a matching
 * case here, or converting it fails at run time.
 */
using System;
using ixrarix.mte.spatial.proxies;

namespace Eltador.BuildingPerformance.Extensions;

// The source enums are the program's own (Eltador.BuildingPerformance), the targets the engine's.
using Cli = Eltador.BuildingPerformance;
using BuildingType = ixrarix.mte.spatial.proxies.BuildingType;

public static class MteConversionExtensions
{
	/// <summary>
	/// Each building type maps to the engine member with the same meaning, mostly under the same
	/// name (MultiFamily becomes Multifamily). Any other value, including an integer cast to the
	/// enum, throws.
	/// </summary>
	public static BuildingType ToMte(
		this Cli.BuildingType buildingType) =>
		buildingType switch
		{
			Cli.BuildingType.SingleFamily => BuildingType.SingleFamily,
			Cli.BuildingType.MultiFamily => BuildingType.Multifamily,
			Cli.BuildingType.Office => BuildingType.Office,
			Cli.BuildingType.SchoolOrUniversity => BuildingType.SchoolOrUniversity,
			Cli.BuildingType.Hospital => BuildingType.Hospital,
			Cli.BuildingType.DiningCafeteriaOrFastFood =>
				BuildingType.DiningCafeteriaOrFastFood,
			Cli.BuildingType.HotelOrMotel => BuildingType.HotelOrMotel,
			Cli.BuildingType.ManufacturingFacility => BuildingType.ManufacturingFacility,
			Cli.BuildingType.Retail => BuildingType.Retail,
			Cli.BuildingType.SportsArena => BuildingType.SportsArena,
			Cli.BuildingType.Warehouse => BuildingType.Warehouse,
			Cli.BuildingType.Transportation => BuildingType.Transportation,
			_ => throw new ArgumentOutOfRangeException(nameof(buildingType), buildingType, null),
		};

	/// <summary>
	/// Each room type maps to one fixed engine space profile, which can be narrower than the room
	/// type. For example, AtriumOrLobby becomes the 20–40 ft atrium, PrivateOffice the enclosed
	/// office below 250 ft², and StorageRoom the storage room below 50 ft². Kitchen, LivingRoom and
	/// OpenPlanLivingKitchen use two-bedroom single-family profiles, and Bedroom uses the double
	/// bedroom. Every such room gets these profiles regardless of its actual size or dwelling.
	/// </summary>
	public static SpaceUseType ToMte(
		this Cli.RoomType roomType) =>
		roomType switch
		{
			Cli.RoomType.AtriumOrLobby =>
				SpaceUseType.AtriumAbove20ftAndBelow40ftInHeight,
			Cli.RoomType.Auditorium => SpaceUseType.AudienceSeatingAreaAuditorium,
			Cli.RoomType.ReligiousFacility => SpaceUseType.AudienceSeatingAreaReligiousFacility,
			Cli.RoomType.SportArena => SpaceUseType.AudienceSeatingAreaSportsArena,
			Cli.RoomType.BankSaloon => SpaceUseType.BankingActivityArea,
			Cli.RoomType.MeetingRoom => SpaceUseType.ConferenceMeetingMultipurpose,
			Cli.RoomType.Corridor => SpaceUseType.CorridorAllOtherCorridors,
			Cli.RoomType.DiningArea => SpaceUseType.DiningAreaAllOther,
			Cli.RoomType.MechanicalRoom => SpaceUseType.ElectricalMechanicalRoom,
			Cli.RoomType.FoodPreparationArea => SpaceUseType.FoodPreparationArea,
			Cli.RoomType.GuestRoom => SpaceUseType.GuestRoom,
			Cli.RoomType.Classroom => SpaceUseType.LaboratoryClassroom,
			Cli.RoomType.Laboratory => SpaceUseType.LaboratoryAllOther,
			Cli.RoomType.LaundryRoom => SpaceUseType.LaundryWashingArea,
			Cli.RoomType.Lounge => SpaceUseType.LoungeRecreationAll,
			Cli.RoomType.PrivateOffice => SpaceUseType.OfficeEnclosedBelow250ft2,
			Cli.RoomType.OpenPlanOffice => SpaceUseType.OfficeOpenPlan,
			Cli.RoomType.InternalParking => SpaceUseType.ParkingAreaInterior,
			Cli.RoomType.Pharmacy => SpaceUseType.PharmacyArea,
			Cli.RoomType.Restroom => SpaceUseType.RestroomAllRestrooms,
			Cli.RoomType.Stairwell => SpaceUseType.Stairwell,
			Cli.RoomType.StorageRoom => SpaceUseType.StorageRoomBelow50ft2,
			Cli.RoomType.Workshop => SpaceUseType.WorkshopAll,
			Cli.RoomType.ExhibitionSpace => SpaceUseType.ConventionCenterExhibSpace,
			Cli.RoomType.Dormitory => SpaceUseType.DormitoryLivingQuarters,
			Cli.RoomType.FitnessCenter => SpaceUseType
				.GymnasiumOrFitnessCenterExerciseArea,
			Cli.RoomType.ExaminationRoom => SpaceUseType.HealthcareFacilityExamOrTreatmentRoom,
			Cli.RoomType.OperatingRoom => SpaceUseType.HealthcareFacilityOperatingRoom,
			Cli.RoomType.PatientRoom => SpaceUseType.HealthcareFacilityPatientRoom,
			Cli.RoomType.Library => SpaceUseType.LibraryReadingArea,
			Cli.RoomType.DressingRoom => SpaceUseType.PerformingArtsTheaterDressingRoom,
			Cli.RoomType.RetailSpace => SpaceUseType.RetailMallConcourse,
			Cli.RoomType.Kitchen => SpaceUseType.SingleFamily2BedroomKitchen,
			Cli.RoomType.LivingRoom => SpaceUseType.SingleFamily2BedroomLiving,
			Cli.RoomType.OpenPlanLivingKitchen =>
				SpaceUseType.SingleFamily2BedroomLivingOrKitchen,
			Cli.RoomType.Bathroom => SpaceUseType.SingleFamilyBathroom,
			Cli.RoomType.Bedroom => SpaceUseType.SingleFamilyDoubleBedroom,
			_ => throw new ArgumentOutOfRangeException(
				nameof(roomType), roomType, "Unknown room type"),
		};
}
