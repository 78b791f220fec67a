/*
 * Forwards Apache-stage progress to the IPC channel as a fraction, skipping repeats and other
 * stages.
 */
using ixrarix.mte;

namespace Eltador.BuildingPerformance.Cli.Messaging;

internal class ApacheProgressForwarder : ProgressReporterBase
{
	private int _lastProgress = -1;

	public override bool progress_update(SimulationStage stage, int progress)
	{
		if (stage == SimulationStage.SimRunningApache && progress != _lastProgress)
		{
			_lastProgress = progress;
			// A progress of 45 sends 0.45; values outside 0–100 clamp to 0 or 1.
			MteCli.Ipc.SendProgress(Math.Clamp(progress / 100.0, 0, 1));
		}

		return false;
	}

	public override bool progress_update_2(SimulationStage stage, int progress, uint simulationId)
		=> progress_update(stage, progress);
}
