/*
 * Launches the CLI executable as a hidden child process and reads messages from its redirected
 * standard output until the stream ends. Log messages go to a logger named for the process.
 * Progress messages update a progress logger and the optional IProgress. A result message supplies
 * the value that is returned. The child writes through the IpcSender held in Ipc, which the CLI
 * entry point points at its own standard output.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Eltador.BuildingPerformance.Cli.Messaging;
using ProgressMessage = Eltador.BuildingPerformance.Cli.Messaging.ProgressMessage;
using ILogger = Eltador.ILogger;
using ResultMessage = Eltador.BuildingPerformance.Cli.Messaging.ResultMessage;

namespace Eltador.BuildingPerformance.Cli;

/// <summary>
/// Methods for launching and communicating with the MTE CLI process.
/// </summary>
public static class MteCli
{
	internal static IpcSender Ipc { get; set; }

	public static async Task<MteCliResult> ExecuteAsync(string arguments,
		IProgress<double>? progress = null, CancellationToken cancellationToken = default)
	{
		using var perf = PerfSession.Global?.StartTrace("ExecuteAsync");
		using var process = new Process();

		process.StartInfo.FileName = MtePaths.CliFileName;
		process.StartInfo.WorkingDirectory = MtePaths.CliWorkingDir;
		process.StartInfo.Arguments = arguments;
		process.StartInfo.RedirectStandardOutput = true;
		process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
		process.StartInfo.CreateNoWindow = true;
		process.Start();

		// Cancelling kills the child and its descendants, which ends the output stream and the
		// receive loop. This registration is disposed before the process, so a late cancel cannot
		// kill a disposed process.
		await using var _ = cancellationToken.Register(() => process.Kill(entireProcessTree: true))
			.ConfigureAwait(false);

		var mteCliLogger = Logger.Create("MTE Process");
		var progressLogger = new ProgressLogger(mteCliLogger);

		MteCliResult? result = null;

		try
		{
			var receiver =
				new IpcReceiver(process.StandardOutput.BaseStream);

			await foreach (var message in receiver.ReceiveAsync(cancellationToken)
				               .ConfigureAwait(false))
				switch (message)
				{
					case LogMessage log:
						mteCliLogger.Log(log.LogLevel, log.Message);
						break;
					case ProgressMessage progressMessage:
						progressLogger.Update(progressMessage);
						progress?.Report(progressMessage.Progress);
						break;
					case ResultMessage resultMessage:
						// If more than one result message arrives, the last one wins.
						result = resultMessage.Result;
						break;
				}
		}
		catch (Exception ex)
		{
			process.Kill(entireProcessTree: true);
			// After killing the child, a failure during cancellation that is not itself a
			// cancellation exception is rethrown as TaskCanceledException, so callers see a
			// cancel.
			if (cancellationToken.IsCancellationRequested && ex is not OperationCanceledException)
				throw new TaskCanceledException();
			throw;
		}

		await process.WaitForExitAsync().ConfigureAwait(false);

		// If the stream ends without a result message, a failed result carrying the exit code is
		// returned, for example "Process ended with exit code: 1."
		return result ?? new MteCliResult
		{
			Result = false,
			Message =
				$"MTE analysis did not produce any result. Process ended with exit code: {process.ExitCode}.",
		};
	}
}
