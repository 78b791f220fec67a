/*
 * Presents one building of a simulation result by pairing its SimulationBuildingData with the
 * owning ISimulationResult, so stored floor and room indices can be turned into SimulationFloor
 * and SimulationRoom objects from that result's lists.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.Cli.Results;

[SuppressMessage("ReSharper", "MemberCanBeInternal")]
public class SimulationBuilding
{
	private readonly ISimulationResult _simulation;
	private readonly SimulationBuildingData _data;

	public SimulationBuilding(ISimulationResult simulation, SimulationBuildingData data)
	{
		_simulation = simulation;
		_data = data;
	}

	public int Index => _data.Index;

	public ImmutableArray<int> FloorIndices => ImmutableCollectionsMarshal.AsImmutableArray(_data.FloorIndices);

	public ImmutableArray<int> RoomIndices => ImmutableCollectionsMarshal.AsImmutableArray(_data.RoomIndices);

	public ISimulationResult Simulation => _simulation;

	/// <summary>
	/// Each stored index is used as a position in the simulation's Floors or Rooms list, and the
	/// lookup runs again on every enumeration.
	/// </summary>
	public IEnumerable<SimulationFloor> Floors => _data.FloorIndices.Select(i => _simulation.Floors[i]);

	public IEnumerable<SimulationRoom> Rooms => _data.RoomIndices.Select(i => _simulation.Rooms[i]);
}

public readonly struct SimulationBuildingData
{
	public required int Index { get; init; }

	public required int[] FloorIndices { get; init; }

	public required int[] RoomIndices { get; init; }
}
