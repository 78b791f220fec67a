/*
 * Reads messages from a stream as one JSON array, yielding each element as it is deserialized.
 */
using System.Text.Json;

namespace Eltador.BuildingPerformance.Cli.Messaging;

internal class IpcReceiver
{
	private readonly Stream _stream;

	public IpcReceiver(Stream stream)
	{
		_stream = stream;
	}

	public IAsyncEnumerable<Message> ReceiveAsync(CancellationToken cancellationToken)
		=> JsonSerializer.DeserializeAsyncEnumerable<Message>(_stream, cancellationToken: cancellationToken);
}
