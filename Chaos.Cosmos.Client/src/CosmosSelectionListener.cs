/*
 * Streams selection updates for one importer and client pair over gRPC and republishes each one as
 * a SelectionRequested event carrying the active flag and the package list; WaitForEventsAsync
 * produces the event args and OnEventReceived raises them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Content.V1Beta2;
using Eltador;
using Grpc.Core;
using Grpc.Net.Client;

namespace Chaos.Cosmos.Client;

internal class CosmosSelectionListener : CosmosClientListener<CosmosSelectionRequestEventArgs>, ICosmosSelectionListener
{
    private readonly CosmosClientContext _clientContext;
    public event EventHandler<CosmosSelectionRequestEventArgs>? SelectionRequested;

    public CosmosSelectionListener(GrpcChannel grpcChannel, ILogger logger, CosmosClientContext clientContext) : base(grpcChannel, logger)
    {
        _clientContext = clientContext;
    }

    protected override async IAsyncEnumerable<CosmosSelectionRequestEventArgs> WaitForEventsAsync(
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // The importer and client IDs are read from the shared context each time the stream is
        // opened, not at construction.
        var request = new WaitForSelectionUpdatesRequest
        {
            ImporterId = _clientContext.ImporterId,
            ClientId = _clientContext.ClientId,
        };

        // Disposing the call, whether the enumeration finishes or the consumer stops early,
        // cancels the server stream.
        using var call = new SelectionAPI.SelectionAPIClient(_grpcChannel)
            .WaitForSelectionUpdates(request, new CallOptions(cancellationToken: cancellationToken));
        {
            // Ends normally when the server completes the stream; a cancelled token throws
            // instead.
            while (await call.ResponseStream.MoveNext(cancellationToken))
            {
                var response = call.ResponseStream.Current;
                yield return new CosmosSelectionRequestEventArgs(response.IsActive, response.Packages);
            }
        }
    }

    protected override void OnEventReceived(CosmosSelectionRequestEventArgs eventArgs)
    {
        SelectionRequested?.Invoke(this, eventArgs);
    }
}

public class CosmosSelectionRequestEventArgs : EventArgs
{
    public bool IsActive { get; }
    public IEnumerable<PackageSelectionInfo> Packages { get; }

    public CosmosSelectionRequestEventArgs(bool isActive, IEnumerable<PackageSelectionInfo> packages)
    {
        IsActive = isActive;
        // Keeps the reference passed in, not a copy.
        Packages = packages;
    }
}
