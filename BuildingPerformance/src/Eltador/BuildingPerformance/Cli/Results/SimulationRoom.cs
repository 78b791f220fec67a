/*
 * Presents one room of a simulation result, joining its assumption data with its simulated data
 * and resolving its floor and building through the owning ISimulationResult.
 */
using System.Diagnostics.CodeAnalysis;

namespace Eltador.BuildingPerformance.Cli.Results;

[SuppressMessage("ReSharper", "MemberCanBeInternal")]
public class SimulationRoom
{
	private readonly ISimulationResult _simulation;
	private readonly AssumptionRoomData _assumptionData;
	private readonly SimulationRoomData _simulationData;

	public SimulationRoom(ISimulationResult simulation, AssumptionRoomData assumptionData, SimulationRoomData simulationData)
	{
		_simulation = simulation;
		_assumptionData = assumptionData;
		_simulationData = simulationData;
		// The system wrapper is built once here and reused, unlike Floor and Building, which are
		// looked up on each access.
		System = new(_simulation, _simulationData.System);
	}

	public int Index => _simulationData.Index;

	public string Guid => _simulationData.Guid;

	public int FloorIndex => _simulationData.FloorIndex;

	public int BuildingIndex => _simulationData.BuildingIndex;

	public AssumptionRoomData Assumptions => _assumptionData;

	public ISimulationResult Simulation => _simulation;

	/// <summary>
	/// FloorIndex and BuildingIndex are used as positions in the simulation's Floors and Buildings
	/// lists.
	/// </summary>
	public SimulationFloor Floor => _simulation.Floors[_simulationData.FloorIndex];

	public SimulationBuilding Building => _simulation.Buildings[_simulationData.BuildingIndex];

	public SimulationSystem System { get; }
}

public readonly struct SimulationRoomData
{
	public required int Index { get; init; }

	public required string Guid { get; init; }

	public required int FloorIndex { get; init; }

	public required int BuildingIndex { get; init; }

	public required SimulationSystemData System { get; init; }
}
