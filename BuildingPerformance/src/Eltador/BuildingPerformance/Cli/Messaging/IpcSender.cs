/*
 * Writes messages to a stream as one JSON array: the constructor opens it, each Send appends an
 * element, and Dispose closes it.
 */
using System.Text.Json;

namespace Eltador.BuildingPerformance.Cli.Messaging;

internal class IpcSender : IDisposable
{
	private readonly Utf8JsonWriter _writer;

	public IpcSender(Stream stream)
	{
		_writer = new Utf8JsonWriter(stream);
		_writer.WriteStartArray();
	}

	public void SendLog(LogLevel level, string message)
		=> Send(new LogMessage(level, message));

	public void SendProgress(double progress)
		=> Send(new ProgressMessage(progress));

	public void SendSuccess(string message)
		=> Send(new ResultMessage(new MteCliResult(true, message)));

	public void SendFailure(string message)
		=> Send(new ResultMessage(new MteCliResult(false, message)));

	private void Send(Message message)
	{
		JsonSerializer.Serialize(_writer, message);
	}

	public void Dispose()
	{
		// Without the closing bracket the stream holds an unfinished array that a reader cannot
		// complete.
		_writer.WriteEndArray();
		_writer.Dispose();
	}
}
