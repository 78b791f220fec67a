/*
 * Registers the analyze command and runs it. The run sets the mte data and weather folders,
 * logging and license bundle, then opens the project database. It then runs an Apache simulation
 * for the given model with every result variable requested, and reports success or failure over
 * IPC with a matching exit code. Log and progress callbacks go through LogForwarder and
 * ApacheProgressForwarder. Once opened, the project is closed in a finally block, even when a step
 * throws.
 */
using System.CommandLine;
using System.CommandLine.Invocation;
using System.Diagnostics;
using System.Reflection;
using Eltador.BuildingPerformance.Cli.Messaging;
using Eltador.BuildingPerformance.Cli.Results;
using ixrarix.mte;
using ixrarix.mte.logging;
using ixrarix.mte.project;
using ixrarix.mte.results;
using Mte = ixrarix.mte_csharp;

namespace Eltador.BuildingPerformance.Cli.Modules;

internal class AnalyzeCommand : ICliModule
{
	public AnalyzeCommand()
	{
		ModelOption = new Option<long>("--model", "The model key.") { IsRequired = true };
		ProjectOption = new Option<string>("--project", "The project path.") { IsRequired = true };
	}

	private Option<long> ModelOption { get; }
	private Option<string> ProjectOption { get; }

	public void Register(RootCommand rootCommand)
	{
		var command = new Command("analyze", "Runs an MTE analysis on a database file and outputs the result in an output file.");
		command.AddOption(ModelOption);
		command.AddOption(ProjectOption);
		command.SetHandler(Execute);
		rootCommand.AddCommand(command);
	}

	private void Execute(InvocationContext context)
	{
		var modelId = context.ParseResult.GetValueForOption(ModelOption);
		var projectPath = context.ParseResult.GetValueForOption(ProjectOption)!;

		var severity = context.ParseResult.GetValueForOption(GlobalModule.LogLevelOption);
		// Launches a debugger before any library setup, so the whole run can be stepped through.
		if (context.ParseResult.GetValueForOption(GlobalModule.LaunchDebuggerOption))
			Debugger.Launch();

		DataStore? dataStore = null;

		try
		{
			// Initialize mte.dll
			Mte.set_datafolder(MtePaths.DataDirectory);
			Mte.set_weatherfile_folder(MtePaths.WeatherDirectory);
			// The forwarders are disposed at the end of the try block, after the simulation has
			// finished calling them.
			using var logForwarder = new LogForwarder();
			using var progressForwarder = new ApacheProgressForwarder();
			Mte.init_logging_ex(logForwarder, severity, Severity.None, string.Empty);
			var apacheLicense = GetApacheLicense();
			Contract.Assert(Mte.set_client_bundle(
				                apacheLicense,
				                (uint)apacheLicense.Length,
				                Mte.maximum_apache_version));

			// Open project and run Apache
			dataStore = Mte.open_project(Path.Combine(projectPath, "mte.db"));
			using var results = new ResultsManager();
			results.set_data_loading_option(DataLoadingOption.LoadAsNeededDontStore);
			foreach (var variable in ResultVariables.All)
				results.add_request_variable(variable);

			var status = Mte.run_apache(dataStore, string.Empty, results, MteModel.SimulationId,
			                            progressForwarder, (Key)modelId, string.Empty,
			                            Mte.maximum_apache_version);
			// A non-success status sends a failure with the code and exits with -1; the finally
			// block still closes the project.
			if (status != StatusCode.Success)
			{
				MteCli.Ipc.SendFailure($"Simulation failed with status code {status}.");
				context.ExitCode = -1;
				return;
			}

			MteCli.Ipc.SendSuccess($"Simulation completed");
			context.ExitCode = 0;
		}
		finally
		{
			if (dataStore is not null)
				Mte.close_project(dataStore);
		}
	}

	/// <summary>
	/// Reads the embedded license bundle fully into a byte array; the null-forgiving operator
	/// assumes the resource is present.
	/// </summary>
	private static byte[] GetApacheLicense()
	{
		var assembly = Assembly.GetExecutingAssembly();
		using var resource = assembly.GetManifestResourceStream("Eltador.BuildingPerformance.Cli.clientbundle.apl")!;
		return resource.ReadToEnd();
	}
}
