/*
 * Streams package availability status changes from the server over gRPC and republishes each one
 * as a PackageStatusChanged event; WaitForEventsAsync produces the event args and OnEventReceived
 * raises them.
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

internal class CosmosPackageStatusListener : CosmosClientListener<CosmosPackageStatusChangeEventArgs>, ICosmosPackageStatusListener
{
    public event EventHandler<CosmosPackageStatusChangeEventArgs>? PackageStatusChanged;

    public CosmosPackageStatusListener(GrpcChannel grpcChannel, ILogger logger) : base(grpcChannel, logger)
    {
    }

    protected override async IAsyncEnumerable<CosmosPackageStatusChangeEventArgs> WaitForEventsAsync(
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        // The request is sent with no fields set. Disposing the call, whether the enumeration ends
        // or is abandoned, also cancels the server stream.
        using var call = new Content.V1Beta2.PackagesAPI.PackagesAPIClient(_grpcChannel)
            .WaitForAvailabilityStatusChange(new WaitForAvailabilityStatusChangeRequest(), new CallOptions(cancellationToken: cancellationToken));
        {
            // Returns false when the server completes the stream; a cancelled token throws instead
            // of returning false.
            while (await call.ResponseStream.MoveNext(cancellationToken))
            {
                var response = call.ResponseStream.Current;
                yield return new CosmosPackageStatusChangeEventArgs(response.PackageId, response.RevisionNumber, response.ImporterId, response.Status);
            }
        }
    }

    protected override void OnEventReceived(CosmosPackageStatusChangeEventArgs eventArgs)
    {
        PackageStatusChanged?.Invoke(this, eventArgs);
    }
}
