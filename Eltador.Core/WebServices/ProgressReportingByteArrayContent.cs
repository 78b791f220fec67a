/*
 * An HttpContent that writes a byte array in 64 KiB chunks and reports the bytes sent so far after
 * each chunk. TryComputeLength returns the array's length, so the request can carry a
 * Content-Length.
 */
using System.Net;

namespace Eltador.WebServices;

/// <summary>
/// A byte array sent in chunks, reporting the bytes sent so far after each.
/// </summary>
public class ProgressReportingByteArrayContent : HttpContent
{
    private const int ChunkSize = 64 * 1024;

    private readonly byte[] _data;
    private readonly IProgress<ByteCountProgress>? _progress;

    public ProgressReportingByteArrayContent(byte[] data, IProgress<ByteCountProgress>? progress)
    {
        _data = data;
        _progress = progress;
    }

    protected override Task SerializeToStreamAsync(Stream stream, TransportContext? context) =>
        SerializeToStreamAsync(stream, context, CancellationToken.None);

    protected override async Task SerializeToStreamAsync(Stream stream, TransportContext? context, CancellationToken cancellationToken)
    {
        // For 150,000 bytes the chunks are 65,536, 65,536 and 18,928 bytes, reporting 65,536,
        // 131,072 and 150,000 of 150,000; an empty array writes and reports nothing.
        for (var offset = 0; offset < _data.Length; offset += ChunkSize)
        {
            var count = Math.Min(ChunkSize, _data.Length - offset);
            await stream.WriteAsync(_data.AsMemory(offset, count), cancellationToken).ConfigureAwait(false);
            _progress?.Report(new ByteCountProgress(offset + count, _data.Length));
        }
    }

    protected override bool TryComputeLength(out long length)
    {
        length = _data.Length;
        return true;
    }
}
