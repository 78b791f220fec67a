/*
 * Listens on a gRPC import stream for requests meant for this process and importer, and raises
 * PackageImportRequested for each. It builds a WaitForImport request describing the host, plugin,
 * importer and the placement modes the caller supports. It then maps the placement options in each
 * matching response back to mode strings. The base listener drives this stream, handling retries
 * and cancellation and routing each yielded item to OnEventReceived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Content.V1Beta2;
using static Content.V1Beta2.ImportAPI;
using Eltador;
using Eltador.Async;
using Grpc.Core;
using Grpc.Net.Client;

namespace Chaos.Cosmos.Client;

internal class CosmosPackageImportListener : CosmosClientListener<CosmosPackageImportRequestEventArgs>,
    ICosmosPackageImportListener
{
    /// <summary>
    /// These four names are the only modes translated to and from protocol options, matched exactly
    /// and case-sensitively.
    /// </summary>
    private const string WorkPlanePlacementMode =
        "Workplane";

    private const string BasePlanePlacementMode =
        "Baseplane";

    private const string SurfacePlacementMode =
        "Surface";

    private const string LinkFamilyPlacementMode =
        "LinkFamily";

    private readonly CosmosClientContext _clientContext;
    private readonly IEnumerable<string> _placementModes;

    public CosmosPackageImportListener(
        GrpcChannel grpcChannel,
        ILogger logger,
        CosmosClientContext clientContext)
        : this(grpcChannel, logger, clientContext, []) { }

    public CosmosPackageImportListener(
        GrpcChannel grpcChannel,
        ILogger logger,
        CosmosClientContext clientContext,
        IEnumerable<string> placementModes)
        : base(grpcChannel, logger)
    {
        _clientContext = clientContext;
        _placementModes = placementModes;
    }

    public event EventHandler<CosmosPackageImportRequestEventArgs>? PackageImportRequested;

    protected override async IAsyncEnumerable<CosmosPackageImportRequestEventArgs> WaitForEventsAsync(
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        var importOptions = new ImportOptions();

        foreach (var placementMode in _placementModes)
        {
            // Unrecognised names map to Null and are dropped below. For example ["Surface",
            // "surface"] sends only Surface, while a repeated known name is added twice.
            var placementOption = placementMode switch
            {
                WorkPlanePlacementMode => ImportOptions.Types.Option.Work,
                BasePlanePlacementMode => ImportOptions.Types.Option.Base,
                SurfacePlacementMode => ImportOptions.Types.Option.Surface,
                LinkFamilyPlacementMode => ImportOptions.Types.Option.Link,
                _ => ImportOptions.Types.Option.Null
            };

            if (placementOption != ImportOptions.Types.Option.Null)
                importOptions.Options.Add(placementOption);
        }

        // Sent with the request and compared against each response, so that only requests aimed at
        // this process are raised.
        var importerProcessId = (uint)System.Diagnostics.Process.GetCurrentProcess()
            .Id;

        var request = new WaitForImportRequest
        {
            Host = new SoftwareInfo
            {
                Name = _clientContext.HostName,
                Version = _clientContext.HostVersion
            },
            Plugin = new SoftwareInfo
            {
                Name = _clientContext.PluginName,
                Version = _clientContext.PluginVersion
            },
            Importer = new ImporterInfo
            {
                ProcessId = importerProcessId,
                ImporterId = _clientContext.ImporterId,
                Name = _clientContext.PluginName
            },
            SupportedImportOptions = importOptions
        };

        // A new client and call are created on every attempt, and the using disposes the call when
        // enumeration ends or fails.
        var importAPIClient = new ImportAPIClient(_grpcChannel);
        using var call = importAPIClient.WaitForImport(request, new CallOptions(cancellationToken: cancellationToken));
        var responseStream = call.ResponseStream;

        while (await responseStream.MoveNext(cancellationToken))
        {
            var response = responseStream.Current;
            // The stream can carry requests for other importers; a response is skipped unless both
            // its process id and its importer id match.
            if ((response.Importer.ProcessId != importerProcessId) ||
                (response.Importer.ImporterId != _clientContext.ImporterId))
                continue;

            // Only the first recognised option becomes the mode. [Null, Surface, Work] gives
            // "Surface", and no recognised option gives null.
            var placementMode = response.Options.Options.Select(importOption => importOption switch
                {
                    ImportOptions.Types.Option.Work => WorkPlanePlacementMode,
                    ImportOptions.Types.Option.Base => BasePlanePlacementMode,
                    ImportOptions.Types.Option.Surface => SurfacePlacementMode,
                    ImportOptions.Types.Option.Link => LinkFamilyPlacementMode,
                    _ => null
                })
                .FirstOrDefault(placementMode => placementMode != null);

            yield return new CosmosPackageImportRequestEventArgs(
                response.PackageId,
                response.RevisionNumber,
                response.VariantId,
                placementMode);
        }
    }

    /// <summary>
    /// Runs on the base loop's background task. A handler exception ends listening unless it is an
    /// RpcException, which is retried like a stream failure.
    /// </summary>
    protected override void OnEventReceived(CosmosPackageImportRequestEventArgs eventArgs) =>
        PackageImportRequested?.Invoke(this, eventArgs);
}
