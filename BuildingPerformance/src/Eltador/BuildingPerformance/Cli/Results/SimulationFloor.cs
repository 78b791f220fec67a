/*
 * Presents one floor of a simulation result, resolving its building index and room indices against
 * the owning ISimulationResult's Buildings and Rooms lists.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace Eltador.BuildingPerformance.Cli.Results;

[SuppressMessage("ReSharper", "MemberCanBeInternal")]
public class SimulationFloor
{
	private readonly ISimulationResult _simulation;
	private readonly SimulationFloorData _data;

	public SimulationFloor(ISimulationResult simulation, SimulationFloorData data)
	{
		_simulation = simulation;
		_data = data;
	}

	public int Index => _data.Index;

	public int BuildingIndex => _data.BuildingIndex;

	public ImmutableArray<int> RoomIndices => ImmutableCollectionsMarshal.AsImmutableArray(_data.RoomIndices);

	public ISimulationResult Simulation => _simulation;

	/// <summary>
	/// Looked up on every access; BuildingIndex must equal the building's position in Buildings.
	/// </summary>
	public SimulationBuilding Building => _simulation.Buildings[_data.BuildingIndex];

	public IEnumerable<SimulationRoom> Rooms => _data.RoomIndices.Select(i => _simulation.Rooms[i]);
}

public readonly struct SimulationFloorData
{
	public required int Index { get; init; }

	public required int BuildingIndex { get; init; }

	/// <summary>
	/// SimulationResultData.Create fills this in ascending order.
	/// </summary>
	public required int[] RoomIndices { get; init; }
}
