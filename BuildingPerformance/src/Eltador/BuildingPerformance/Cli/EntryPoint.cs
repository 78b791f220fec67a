/*
 * Runs the CLI process. It wraps standard output in an IpcSender and publishes it through
 * MteCli.Ipc, adds the global module and the analyze command to a root command, and invokes the
 * parsed arguments. Any exception is sent as a failure message and gives exit code -1.
 */
using System.CommandLine;
using System.CommandLine.Builder;
using System.CommandLine.Parsing;
using Eltador.BuildingPerformance.Cli.Messaging;
using Eltador.BuildingPerformance.Cli.Modules;
using Eltador.BuildingPerformance.Extensions;

namespace Eltador.BuildingPerformance.Cli;

internal static class EntryPoint
{
	private static async Task<int> Main(string[] args)
	{
		using var ipc = new IpcSender(Console.OpenStandardOutput());

		try
		{
            // This must be set first, because both failure paths below send through MteCli.Ipc.
            MteCli.Ipc = ipc;
			var rootCommand = new RootCommand("MTE CLI");

			rootCommand
				.Add(new GlobalModule())
				.Add(new AnalyzeCommand());
			var parser = new CommandLineBuilder(rootCommand)
				.UseDefaults()
				.UseExceptionHandler((ex, context) =>
				{
					MteCli.Ipc.SendFailure("Simulation failed with exception:\n" + ex.Message);
					context.ExitCode = -1;
				})
				.Build();
			return await parser.InvokeAsync(args).ConfigureAwait(false);
		}
		catch (Exception ex)
		{
			MteCli.Ipc.SendFailure("Simulation failed with exception:\n" + ex.Message);
			return -1;
		}
	}
}
