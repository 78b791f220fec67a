/*
 * Wraps the whole simulation result together with the assumption data for the model as a whole;
 * Floors and Rooms pass straight through to the simulation's lists.
 */
using System.Diagnostics.CodeAnalysis;

namespace Eltador.BuildingPerformance.Cli.Results;

[SuppressMessage("ReSharper", "MemberCanBeInternal")]
public class SimulationModel
{
	private ISimulationResult _simulation;
	private readonly AssumptionModelData _assumptionData;

	public SimulationModel(ISimulationResult simulation, AssumptionModelData assumptionData)
	{
		_simulation = simulation;
		_assumptionData = assumptionData;
	}

	public ISimulationResult Simulation => _simulation;

	public AssumptionModelData Assumptions => _assumptionData;

	public IEnumerable<SimulationFloor> Floors => _simulation.Floors;

	public IEnumerable<SimulationRoom> Rooms => _simulation.Rooms;
}
