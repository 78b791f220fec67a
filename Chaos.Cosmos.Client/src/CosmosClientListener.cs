/*
 * Runs a derived class's asynchronous event stream on a background task, passing each item to
 * OnEventReceived and reconnecting after gRPC failures. StartListening first cancels any earlier
 * run, then links a fresh token source to the caller's token. StopListening and Dispose cancel
 * that source and release it. Derived classes supply the stream and the handler, and may observe
 * each retried error through OnErrorOccured.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Content.V1Beta2;
using Eltador;
using Eltador.Async;
using Grpc.Core;
using Grpc.Net.Client;

namespace Chaos.Cosmos.Client;

internal abstract class CosmosClientListener<TEventArgs> : ICosmosClientListener
    where TEventArgs : EventArgs
{
    protected readonly GrpcChannel _grpcChannel;
    protected readonly ILogger _logger;
    /// <summary>
    /// Null whenever no listening loop has been started or after it was stopped.
    /// </summary>
    private CancellationTokenSource? _cancellationTokenSource;

    protected CosmosClientListener(
        GrpcChannel grpcChannel,
        ILogger logger)
    {
        _grpcChannel = grpcChannel;
        _logger = logger;
    }

    private static TimeSpan DefaultRetryDelay => TimeSpan.FromMilliseconds(Constants.DefaultRetryDelayMilliSeconds);

    public void StartListening(
        int retryCount,
        TimeSpan retryDelay,
        CancellationToken cancellationToken = default)
    {
        // Cancels a previous loop so that one instance does not keep two streams open.
        StopListening();
        _cancellationTokenSource =
            CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);

        WaitForEventsAsync(retryCount, retryDelay, _cancellationTokenSource.Token)
            .FireAndForget(exception =>
            {
                // Cancellation from StopListening ends the loop through Task.Delay as a
                // TaskCanceledException, which is treated as a normal stop; any other escaping
                // exception is logged.
                if (exception is not TaskCanceledException)
                    _logger.LogException(exception);
            });
    }

    public void StartListening(
        CancellationToken cancellationToken = default) =>
        StartListening(Constants.DefaultRetryCount, DefaultRetryDelay, cancellationToken);

    public void StopListening()
    {
        if (_cancellationTokenSource != null)
        {
            _cancellationTokenSource.Cancel();
            _cancellationTokenSource.Dispose();
            _cancellationTokenSource = null;
        }
    }

    public void Dispose()
    {
        StopListening();
    }

    protected abstract void OnEventReceived(TEventArgs eventArgs);

    protected virtual void OnErrorOccured(RpcException e) { }

    protected abstract IAsyncEnumerable<TEventArgs> WaitForEventsAsync(
        CancellationToken cancellationToken = default);

    private async Task WaitForEventsAsync(
        int retryCount,
        TimeSpan retryDelay,
        CancellationToken cancellationToken = default)
    {
        await Task.Run(async () =>
            {
                var retryAttempt = 1;

                // retryCount counts attempts, not retries. With 3 and no events, attempts 1 and 2
                // fail and are retried, and the third failure escapes to the logger. A value of 0
                // or less starts no attempt. A stream that ends normally stops listening through
                // the break.
                while (retryAttempt <= retryCount)
                {
                    try
                    {
                        await foreach (var eventArgs in WaitForEventsAsync(cancellationToken))
                        {
                            OnEventReceived(eventArgs);
                            // Receiving any event resets the count, so a later failure gets a full
                            // new set of reconnects.
                            retryAttempt = 0;
                        }

                        break;
                    }
                    catch (RpcException e) when (retryAttempt < retryCount)
                    {
                        OnErrorOccured(e);
                        await Task.Delay(retryDelay, cancellationToken);
                    }

                    retryAttempt++;
                }
            }, cancellationToken)
            .ConfigureAwait(false);
    }
}
