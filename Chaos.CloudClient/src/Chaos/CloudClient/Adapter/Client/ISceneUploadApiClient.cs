/*
 * Declares the operations for one scene upload session: reporting settings, progress, errors and a
 * finished export, cancelling, and reading events back. Instances can be disposed synchronously or
 * asynchronously.
 */
using Chaos.CloudClient.Adapter.Dto;

namespace Chaos.CloudClient.Adapter.Client;

/// <summary>
///     Defines a client which pushes scenes to the Chaos Cloud API.
/// </summary>
public interface ISceneUploadApiClient : IAsyncDisposable, IDisposable
{
    Uri WebViewUri { get; }

    Task ReportSettingsAsync(ReportSettingsRequest request, CancellationToken cancellationToken = default);
    Task ReportProgressAsync(ReportProgressRequest request, CancellationToken cancellationToken = default);
    Task ReportErrorAsync(ReportErrorRequest request, CancellationToken cancellationToken = default);
    Task ReportExportReadyAsync(ReportExportReadyRequest request, CancellationToken cancellationToken = default);
    Task CancelUploadAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Events arrive as a separate asynchronous stream, not as replies to the report calls.
    /// </summary>
    IAsyncEnumerable<EventResponse> GetEvents(CancellationToken cancellationToken = default);
}
