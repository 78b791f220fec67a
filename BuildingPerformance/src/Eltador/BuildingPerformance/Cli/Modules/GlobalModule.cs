/*
 * Defines the --severity and --debug options once as static members and adds them as global
 * options, so every subcommand parses them and AnalyzeCommand can read them.
 */
using System.CommandLine;
using ixrarix.mte.logging;

namespace Eltador.BuildingPerformance.Cli.Modules;

internal class GlobalModule : ICliModule
{
	static GlobalModule()
	{
		LogLevelOption = new Option<Severity>("--severity", "The log severity.");
		LogLevelOption.SetDefaultValue(Severity.Info);

		LaunchDebuggerOption = new Option<bool>("--debug", "Launch a debugger.");
	}

	public static Option<Severity> LogLevelOption { get; }
	public static Option<bool> LaunchDebuggerOption { get; }

	public void Register(RootCommand command)
	{
		command.AddGlobalOption(LogLevelOption);
		command.AddGlobalOption(LaunchDebuggerOption);
	}
}
