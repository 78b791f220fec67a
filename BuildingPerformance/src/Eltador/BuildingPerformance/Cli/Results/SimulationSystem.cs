/*
 * Exposes the Id, AuxId and DhwId system identifiers linked to a room, keeping a reference to the
 * owning simulation result.
 */
using System.Diagnostics.CodeAnalysis;

namespace Eltador.BuildingPerformance.Cli.Results;

[SuppressMessage("ReSharper", "MemberCanBeInternal")]
public class SimulationSystem
{
	private readonly ISimulationResult _simulation;
	private readonly SimulationSystemData _data;

	public SimulationSystem(ISimulationResult simulation, SimulationSystemData data)
	{
		_simulation = simulation;
		_data = data;
	}

	public string Id => _data.Id;

	public string AuxId => _data.AuxId;

	public string DhwId => _data.DhwId;

	public ISimulationResult Simulation => _simulation;
}

/// <summary>
/// Create fills this from the systems the data store reports for the room's space; Id also keys the
/// per-system result variables.
/// </summary>
public readonly struct SimulationSystemData
{
	public required string Id { get; init; }

	public required string AuxId { get; init; }

	public required string DhwId { get; init; }
}
