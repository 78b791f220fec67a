/*
 * Lets a CLI module register itself on the root command and returns that command, so calls can be
 * chained.
 */
using System.CommandLine;
using Eltador.BuildingPerformance.Cli.Modules;

namespace Eltador.BuildingPerformance.Extensions;

internal static class RootCommandExtensions
{
	public static RootCommand Add(this RootCommand command, ICliModule module)
	{
		module.Register(command);
		return command;
	}
}
