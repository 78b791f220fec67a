/*
 * Names a result series by path, with a unit that may be null.
 */
namespace Eltador.BuildingPerformance.Cli.Results;

public readonly record struct Variable(string Path, string? Unit);
