/*
 * Logs progress sparingly: a line is written once ten seconds have passed or progress has risen
 * five points since the last line.
 */
namespace Eltador.BuildingPerformance.Cli.Messaging;

internal class ProgressLogger
{
	private static readonly TimeSpan DebounceTime = TimeSpan.FromSeconds(10);
	private const double MinProgressDelta = 0.05;

	private readonly ILogger? _logger;
	private DateTime _nextMsgTime;
	private double _nextProgress;

	public ProgressLogger(ILogger? logger)
	{
		_logger = logger;
		_nextMsgTime = DateTime.UtcNow;
	}

	public void Update(ProgressMessage msg)
	{
		var curTime = DateTime.UtcNow;
		if (_logger is null || curTime < _nextMsgTime && msg.Progress < _nextProgress)
			return;

		// At 0.97 the threshold caps at 1, so completion still logs.
		_nextProgress = Math.Min(msg.Progress + MinProgressDelta, 1);
		_nextMsgTime = curTime + DebounceTime;

		_logger.Log(LogLevel.Information, $"[{msg.Progress,7:P1}] Simulating");
	}
}
