/*
 * Drives a separately started helper process over gRPC. Each report method turns a request object
 * into the matching gRPC message and sends it with the session id in the call metadata and a
 * per-call deadline. ConnectAsync has to run before the client is used, because it fills
 * WebViewUri from the helper's reply. Events are read as a server stream and mapped onto EventType
 * values. Every operation method throws once disposal has begun, and disposal asks the helper to
 * terminate, closes the channel and waits for the process to end.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using Chaos.CloudClient.Adapter.Dto;
using Eltador.Time;
using Eltador.WebServices.Core;
using Eltador.WebServices.Errors;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Grpc.Net.Client;
using Eltador;
using System.Diagnostics;
using Mivenix.V1;

namespace Chaos.CloudClient.Adapter.Client;

/// <summary>
///     Represents a client which pushes scenes to the Chaos Cloud API.
/// </summary>
public sealed partial class SceneUploadApiClient : ISceneUploadApiClient
{
    private const int DisposedState = 1;

    private readonly Process _process;
    private readonly GrpcChannel _channel;
    private readonly Metadata _metadata;
    private readonly OneClickSubmitAPI.OneClickSubmitAPIClient _client;
    private readonly IDateTimeProvider _dateTimeProvider;
    private readonly ILogger _logger;

    /// <summary>
    /// Read by every method's guard and set atomically in DisposeAsync, which is why it is an int
    /// for Interlocked.Exchange rather than a bool.
    /// </summary>
    private int _disposed;

    /// <summary>
    /// Stays null until ConnectAsync succeeds; the null-forgiving initializer only silences the
    /// nullable warning.
    /// </summary>
    public Uri WebViewUri { get; private set; } = null!;

    internal SceneUploadApiClient(Process process, GrpcChannel channel, string sessionId, IDateTimeProvider dateTimeProvider, ILogger logger)
    {
        _process = process;
        _channel = channel;
        _dateTimeProvider = dateTimeProvider;
        _logger = logger;
        _client = new OneClickSubmitAPI.OneClickSubmitAPIClient(channel);
        // Every call sends this same metadata, so the helper can tie all requests to the session
        // id it reported at start-up.
        _metadata = new Metadata { { "session_id", sessionId } };
    }

    internal async Task ConnectAsync(CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        var response = await _client.DiscoverWebViewAsync(new DiscoverWebViewRequest(), _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
        // The helper's address string must be an absolute URI, or the Uri constructor throws and
        // connecting fails.
        WebViewUri = new Uri(response.Address);
    }

    public async Task ReportSettingsAsync(ReportSettingsRequest request, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        // Only the job name is sent, wrapped as the single entry of the scenes list.
        var grpcRequest = new UpdateSettingsRequest
        {
            Scenes =
            {
                new RenderSettings
                {
                    JobName = request.Name
                }
            }
        };

        await _client.UpdateSettingsAsync(grpcRequest, _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
    }

    public async Task ReportProgressAsync(ReportProgressRequest request, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        var grpcRequest = new SetProgressRequest
        {
            Progress = request.Progress,
            Message = request.Message
        };

        await _client.SetProgressAsync(grpcRequest, _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
    }

    public async Task ReportErrorAsync(ReportErrorRequest request, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        var grpcRequest = new ReportExportErrorRequest
        {
            Errors =
            {
                new GenericError
                {
                    // Converts by numeric value, so the severity's numbers must line up with the
                    // gRPC ErrorLevel numbers.
                    Level = (ErrorLevel)request.Severity,
                    Message = request.Message
                }
            }
        };

        await _client.ReportExportErrorAsync(grpcRequest, _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
    }

    public async Task ReportExportReadyAsync(ReportExportReadyRequest request, CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        var grpcRequest = new ExportReadyRequest
        {
            Export = new ExportOutput
            {
                Filepath = request.OutputPath
            }
        };

        await _client.ExportReadyAsync(grpcRequest, _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
    }

    public async Task CancelUploadAsync(CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        await _client.CancelUploadAsync(new CancelUploadRequest(), _metadata, GetDeadline(), cancellationToken).ConfigureAwait(false);
    }

    public async IAsyncEnumerable<EventResponse> GetEvents([EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        ObjectDisposedException.ThrowIf(_disposed == DisposedState, this);

        // No deadline is passed, since the stream stays open for as long as the helper sends
        // events; only cancellationToken ends it early.
        var call = _client.CloudEvent(new CloudEventRequest(), _metadata, cancellationToken: cancellationToken);
        while (await call.ResponseStream.MoveNext().ConfigureAwait(false))
        {
            // The helper's cases collapse into six event types, with two pairs sharing Stop and
            // Finished; any other case, including an empty oneof, throws NotSupportedException and
            // ends the enumeration.
            yield return call.ResponseStream.Current.DataCase switch
            {
                CloudEventResponse.DataOneofCase.StartExportResponse => new EventResponse(EventType.Start),
                CloudEventResponse.DataOneofCase.StopExportResponse or CloudEventResponse.DataOneofCase.StopResponse => new EventResponse(EventType.Stop),
                CloudEventResponse.DataOneofCase.StartOverResponse => new EventResponse(EventType.StartOver),
                CloudEventResponse.DataOneofCase.WarningContinueResponse => new EventResponse(EventType.ContinueAfterWarning),
                CloudEventResponse.DataOneofCase.CloseSessionResponse or CloudEventResponse.DataOneofCase.UploadFinished => new EventResponse(EventType.Finished),
                CloudEventResponse.DataOneofCase.CcloudExitResponse => new EventResponse(EventType.Exit),
                _ => throw new NotSupportedException()
            };
        }
    }

    public async ValueTask DisposeAsync()
    {
        // Exchange returns the previous value, so only the first caller proceeds; later or
        // concurrent calls return at once.
        if (Interlocked.Exchange(ref _disposed, DisposedState) is DisposedState)
        {
            return;
        }

        try
        {
            // Terminate is sent before the channel shuts down because it needs the channel; a
            // failure is only logged so the rest of the cleanup still runs.
            await _client.TerminateAsync(new TerminateRequest(), _metadata, GetDeadline()).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _logger.Error($"Could not properly terminate cloud: {e}", e);
        }

        await _channel.ShutdownAsync().ConfigureAwait(false);

        try
        {
            // Reads and discards whatever the helper still writes to its redirected output, so it
            // is not held up on a full pipe while the client waits for it to exit.
            await _process.StandardOutput.BaseStream.CopyToAsync(Stream.Null).ConfigureAwait(false);
            await _process.WaitForExitAsync().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _logger.Error($"Could not properly end cloud client process: {e}", e);
        }
        finally
        {
            // Always disposes the process handle, even when draining or waiting failed.
            _process.Dispose();
        }
    }

    /// <summary>
    /// Each call gets its own deadline counted from the current UTC time; for example, a 30 second
    /// timeout at 12:00:00 gives 12:00:30.
    /// </summary>
    private DateTime GetDeadline()
    {
        return _dateTimeProvider.UtcNow.Add(CloudClientWebServiceOptions.GrpcTimeout);
    }
}
