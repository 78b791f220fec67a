/*
 * Reads result variables from a simulation at global, room or system scope, from either one path
 * or a span of paths. Each single-path method builds a ResultVariable scoped by path, room Guid or
 * system Id, and queries the owning simulation. Each batch method calls its single-path sibling
 * once per path, in order, and wraps the results in a VariableGroupResult, so entry i belongs to
 * paths[i].
 */
using System;
using System.Runtime.CompilerServices;
using Eltador.BuildingPerformance.Cli.Results;

namespace Eltador.BuildingPerformance.Extensions;

public static class SimulationResultExtensions
{
	/// <summary>
	/// When a call could bind to more than one of these overloads, the compiler picks priority 2
	/// over priority 1.
	/// </summary>
	[OverloadResolutionPriority(2)]
	public static VariableResult GetResult(
		this ISimulationResult result, string path,
		Range? range = null) =>
		result.GetResult(ResultVariable.Global(path), range);

	/// <summary>
	/// An empty span gives an empty group, and the same optional range applies to every path.
	/// </summary>
	[OverloadResolutionPriority(1)]
	public static VariableGroupResult GetResult(
		this ISimulationResult result, ReadOnlySpan<string> paths,
		Range? range = null)
	{
		var results = new VariableResult[paths.Length];

		for (var idx = 0; idx < paths.Length; idx++)
			results[idx] = GetResult(result, paths[idx], range);

		return new VariableGroupResult(results);
	}

	[OverloadResolutionPriority(2)]
	public static VariableResult GetResult(
		this SimulationRoom room, string path,
		Range? range = null) =>
		room.Simulation.GetResult(ResultVariable.Space(path, room.Guid), range);

	[OverloadResolutionPriority(1)]
	public static VariableGroupResult GetResult(
		this SimulationRoom room, ReadOnlySpan<string> paths,
		Range? range = null)
	{
		var results = new VariableResult[paths.Length];

		for (var idx = 0; idx < paths.Length; idx++)
			results[idx] = GetResult(room, paths[idx], range);

		return new VariableGroupResult(results);
	}

	[OverloadResolutionPriority(2)]
	public static VariableResult GetResult(
		this SimulationSystem system, string path,
		Range? range = null) =>
		system.Simulation.GetResult(ResultVariable.System(path, system.Id), range);

	[OverloadResolutionPriority(1)]
	public static VariableGroupResult GetResult(
		this SimulationSystem system, ReadOnlySpan<string> paths,
		Range? range = null)
	{
		var results = new VariableResult[paths.Length];

		for (var idx = 0; idx < paths.Length; idx++)
			results[idx] = GetResult(system, paths[idx], range);

		return new VariableGroupResult(results);
	}
}
