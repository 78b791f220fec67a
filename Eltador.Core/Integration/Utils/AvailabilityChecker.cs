/*
 * Checks whether a TCP connection to a host and port succeeds before a timeout. The local check
 * blocks for up to one second, and the remote check runs asynchronously for up to five.
 */
using System.Net.Sockets;

namespace Eltador.Integration.Utils;

/// <summary>
/// Tells whether a service accepts TCP connections at its host and port.
/// </summary>
public static class AvailabilityChecker
{
    private static readonly TimeSpan LocalTimeout = TimeSpan.FromSeconds(1);

    private static readonly TimeSpan RemoteTimeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Blocks the calling thread until the connect finishes or times out.
    /// </summary>
    public static AvailabilityStatus GetLocalStatus(string? host, int? port) =>
        GetStatusAsync(host, port, LocalTimeout, CancellationToken.None).GetAwaiter().GetResult();

    public static Task<AvailabilityStatus> GetRemoteStatusAsync(string? host, int? port, CancellationToken ct = default) =>
        GetStatusAsync(host, port, RemoteTimeout, ct);

    private static async Task<AvailabilityStatus> GetStatusAsync(string? host, int? port, TimeSpan timeout, CancellationToken ct)
    {
        // With no port, or a host that yields no endpoint, the result is FileNotFound rather than
        // Unavailable.
        if (port is null || EndPointUtils.GetEndpoint(host, port.Value) is not { } endPoint)
            return AvailabilityStatus.FileNotFound;

        // A linked source lets either the caller's token or the timeout end the connect.
        using var timeoutSource = CancellationTokenSource.CreateLinkedTokenSource(ct);
        timeoutSource.CancelAfter(timeout);
        using var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        try
        {
            await socket.ConnectAsync(endPoint, timeoutSource.Token).ConfigureAwait(false);
            return AvailabilityStatus.Available;
        }
        catch (Exception exception) when (exception is SocketException || (exception is OperationCanceledException && !ct.IsCancellationRequested))
        {
            return AvailabilityStatus.Unavailable;
        }
    }
}
