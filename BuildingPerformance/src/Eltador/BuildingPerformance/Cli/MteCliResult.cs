/*
 * The outcome of a CLI run, as a success flag plus a message.
 */
namespace Eltador.BuildingPerformance.Cli;

public readonly record struct MteCliResult(bool Result, string Message);
