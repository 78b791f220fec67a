/*
 * Turns raw simulation output into a navigable result. SimulationResultData.Create reads the rooms
 * from the results manager, derives floors and buildings by grouping those rooms, loads every
 * global, per-room and per-system series into a dictionary, and fetches benchmark deciles. The
 * SimulationResult constructor then wraps that data, handing itself to each room, floor and
 * building so they can resolve one another by index. It also precomputes monthly and daily step
 * ranges that callers can pass to GetResult to slice a series.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Eltador.BuildingPerformance.Extensions;
using Eltador.BuildingPerformance.Utils;

namespace Eltador.BuildingPerformance.Cli.Results;

public class SimulationResult : ISimulationResult
{
	private const int MinutesPerDay = 1440;
	private readonly Dictionary<ResultVariable, VariableResult> _variables;

	public ModelSettings Settings { get; }

	public DateTime Timestamp { get; }

	public SimulationModel Model { get; }

	public ImmutableArray<SimulationBuilding> Buildings { get; }

	public ImmutableArray<SimulationFloor> Floors { get; }

	public ImmutableArray<SimulationRoom> Rooms { get; }

	public ImmutableArray<Range> MonthlyRanges { get; }

	public ImmutableArray<Range> DailyRanges { get; }

	public ImmutableArray<double> BenchmarkDeciles { get; }

	public SimulationResult(in AssumptionResultData assumptionResult, in SimulationResultData simulationResult)
	{
		Settings = simulationResult.Settings;
		Timestamp = simulationResult.Timestamp;

		// Zip pairs rooms by position and stops at the shorter list, so assumption rooms must
		// follow the order Create sorts into.
		Rooms = assumptionResult.Rooms
			.Zip(simulationResult.Rooms)
			.Select(r => new SimulationRoom(this, r.First, r.Second))
			.ToImmutableArray();

		Floors = simulationResult.Floors.Select(f => new SimulationFloor(this, f)).ToImmutableArray();
		Buildings = simulationResult.Buildings.Select(b => new SimulationBuilding(this, b)).ToImmutableArray();
		Model = new(this, assumptionResult.Model);
		MonthlyRanges = GetMonthlyRanges(simulationResult.Settings);
		DailyRanges = GetDailyRanges(simulationResult.Settings);
		BenchmarkDeciles = ImmutableCollectionsMarshal.AsImmutableArray(simulationResult.BenchmarkDeciles);
		_variables = simulationResult.Variables;
	}

	/// <summary>
	/// Without a range the whole stored series comes back; with one it is sliced. A variable not in
	/// the dictionary makes the indexer throw KeyNotFoundException.
	/// </summary>
	public VariableResult GetResult(ResultVariable variable, Range? range = null)
	{
		if (range is not { } r)
		{
			return _variables[variable];
		}

		return _variables[variable][r];
	}

	/// <summary>
	/// Month i runs from start plus i months to start plus i+1 months, each offset divided by the
	/// step and truncated. From January 1 in a non-leap year with a one-hour step, January is
	/// 0..744 and February 744..1416.
	/// </summary>
	internal static ImmutableArray<Range> GetMonthlyRanges(ModelSettings settings)
	{
		var start = settings.SimulationStart;
		var step = settings.SimulationInterval;
		var ranges = new Range[12];

		for (var i = 0; i < ranges.Length; i++)
		{
			var gStart = (int)((start.AddMonths(i) - start) / step);
			var gEnd = (int)((start.AddMonths(i + 1) - start) / step);
			ranges[i] = new(gStart, gEnd);
		}
		return ImmutableCollectionsMarshal.AsImmutableArray(ranges);
	}

	internal static ImmutableArray<Range> GetDailyRanges(ModelSettings settings)
	{
		// A 15-minute step divides 1440 and passes, while a 7-minute step leaves 5 and throws.
		if ((MinutesPerDay % settings.SimulationInterval.TotalMinutes) != 0)
		{
			throw new ArgumentException("Simulation step must be a divisor of 1440 minutes (1 day) in order to get accurate daily ranges.", nameof(settings.SimulationInterval));
		}

		// The start year decides 366 or 365 ranges; with a one-hour step day i covers steps 24i to
		// 24i+24.
		var isLeapYear = DateTime.IsLeapYear(settings.SimulationStart.Year);
		var start = settings.SimulationStart;
		var step = settings.SimulationInterval;
		var ranges = new Range[isLeapYear ? 366 : 365];

		for (var i = 0; i < ranges.Length; i++)
		{
			var gStart = (int)((start.AddDays(i) - start) / step);
			var gEnd = (int)((start.AddDays(i + 1) - start) / step);
			ranges[i] = new Range(gStart, gEnd);
		}
		return ImmutableCollectionsMarshal.AsImmutableArray(ranges);
	}
}

public readonly struct SimulationResultData
{
	public required ModelSettings Settings { get; init; }

	public required DateTime Timestamp { get; init; }

	public required SimulationBuildingData[] Buildings { get; init; }

	public required SimulationFloorData[] Floors { get; init; }

	public required SimulationRoomData[] Rooms { get; init; }

	public required Dictionary<ResultVariable, VariableResult> Variables { get; init; }

	public required double[] BenchmarkDeciles { get; init; }

	public static SimulationResultData Create(ixrarix.mte.project.DataStore dataStore, MteModel model, ixrarix.mte.results.ResultsManager results)
	{
		var settings = model.Settings;

		// Zero series of SimulationSteps length, shared as the values of every variable that has
		// no data.
		var defaultResultBuffer = new double[settings.SimulationSteps];
		var rooms = ReadRooms();

		SimulationRoomData[] ReadRooms()
		{
			using var roomsInfo = new ixrarix.std.ModelSpaceInfoArray();
			// If the space list cannot be read there are no rooms, and so no floors, buildings, or
			// room and system variables.
			if (!results.get_all_space_info(simulation_id: MteModel.SimulationId, roomsInfo))
			{
				return [];
			}
			var rooms = new SimulationRoomData[roomsInfo.Count];
			for (var i = 0; i < rooms.Length; i++)
			{
				var roomInfo = roomsInfo[i];
				var (buildingIndex, floorIndex, roomIndex) = RoomIndices.Parse(roomInfo.guid);

				using var systemsInfo = dataStore.get_apache_systems_for_space(roomInfo.space_id);
				rooms[i] = new SimulationRoomData
				{
					Guid = roomInfo.guid,
					Index = roomIndex,
					BuildingIndex = buildingIndex,
					FloorIndex = floorIndex,
					System = new SimulationSystemData
					{
						Id = systemsInfo.system_id,
						AuxId = systemsInfo.aux_system_id,
						DhwId = systemsInfo.dhw_system_id
					}
				};
			}
			// Sorting in place by room index sets the order that room positions, floors and
			// buildings all follow.
			rooms.AsSpan().Sort((a, b) => a.Index.CompareTo(b.Index));

			return rooms;
		}

		// The building index comes from each floor's first room, so all rooms on a floor are taken
		// to share a building. Rooms (b0,f0,r0), (b0,f0,r1), (b0,f1,r2) give floor 0 with rooms
		// [0,1] and floor 1 with room [2].
		SimulationFloorData[] ReadFloors() => rooms
			.GroupBy(r => r.FloorIndex, (floorIndex, floorRooms) => new SimulationFloorData
			{
				Index = floorIndex,
				BuildingIndex = floorRooms.First().BuildingIndex,
				RoomIndices = [.. floorRooms.Select(r => r.Index).Order()],
			})
			.OrderBy(el => el.Index)
			.ToArray();

		SimulationBuildingData[] ReadBuildings() => rooms
			.GroupBy(r => r.BuildingIndex, (buildingIndex, buildingRooms) => new SimulationBuildingData
			{
				Index = buildingIndex,
				FloorIndices = [.. buildingRooms.Select(r => r.FloorIndex).Distinct().Order()],
				RoomIndices = [.. buildingRooms.Select(r => r.Index).Order()],
			})
			.OrderBy(building => building.Index)
			.ToArray();

		// Global variables are read once, room variables once per room guid, system variables once
		// per distinct system id; Add throws ArgumentException if two rooms share a guid.
		Dictionary<ResultVariable, VariableResult> ReadVariables()
		{
			var variables = new Dictionary<ResultVariable, VariableResult>();

			foreach (var v in ResultVariables.Global)
			{
				var variable = ResultVariable.Global(v);
				variables.Add(variable, ReadResult(variable));
			}

			foreach (var spacesGuid in rooms.Select(r => r.Guid))
			{
				foreach (var p in ResultVariables.Room)
				{
					var variable = ResultVariable.Space(p, spacesGuid);
					variables.Add(variable, ReadResult(variable));
				}
			}

			foreach (var system in rooms.Select(r => r.System.Id).Distinct())
			{
				foreach (var p in ResultVariables.System)
				{
					var variable = ResultVariable.System(p, system);
					variables.Add(variable, ReadResult(variable));
				}
			}

			return variables;
		}

		VariableResult ReadResult(ResultVariable variable)
		{
			using var result = new ixrarix.mte.results.ResultsOutput();

			// Space results pass the room guid as a separate scope, while system results put the
			// system id in place of the asterisk.
			var found = variable.Group switch
			{
				ResultVariableGroup.Global => results.get_results(simulation_id: MteModel.SimulationId, variable.Path, result),
				ResultVariableGroup.Space => results.get_space_results(simulation_id: MteModel.SimulationId, variable.Scope, variable.Path, result),
				ResultVariableGroup.System => results.get_results(simulation_id: MteModel.SimulationId, variable.Path.Replace("*", variable.Scope), result),
				_ => throw new ArgumentOutOfRangeException(),
			};

			// A missing or empty result still yields an entry, with no unit and the shared zero
			// series.
			if (!found || result.result_values is not { Count: > 0 } outputs)
			{
				return new VariableResult(new(variable.Path, null), defaultResultBuffer);
			}

			double[]? values = null;
			string? unit = null;

			// Outputs holding data are summed step by step and the unit comes from the first of
			// them; outputs [1,2] and [3,4] give [4,6]. Each must hold at least SimulationSteps
			// values.
			for (var j = 0; j < outputs.Count; j++)
			{
				var r = outputs[j];
				if (r?.data_values is not { Count: > 0 } dataValues)
				{
					continue;
				}

				var mteVar = r.variable;
				values ??= new double[defaultResultBuffer.Length];
				unit ??= mteVar.units;

				for (var i = 0; i < values.Length; i++)
				{
					values[i] += dataValues[i];
				}
			}

			return new VariableResult(new(variable.Path, unit), values ?? defaultResultBuffer);
		}

		var floors = ReadFloors();
		var buildings = ReadBuildings();
		var variables = ReadVariables();

		return new SimulationResultData
		{
			Settings = settings,
			Timestamp = DateTime.UtcNow,
			Buildings = buildings,
			Floors = floors,
			Rooms = rooms,
			Variables = variables,
			BenchmarkDeciles = ixrarix.mte_csharp.benchmark_data(
				settings.GeoLocation.Latitude,
				settings.GeoLocation.Longitude,
				settings.WeatherFile,
				settings.BuildingType.ToMte()).deciles.ToArray(),
		};
	}
}
