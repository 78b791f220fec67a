/*
 * Lifecycle contract for server event listeners: start with or without retry settings, stop, and
 * dispose.
 */
using System;
using System.Threading;

namespace Chaos.Cosmos.Client;

public interface ICosmosClientListener : IDisposable
{
    void StartListening(int retryCount, TimeSpan retryDelay, CancellationToken cancellationToken = default);
    void StartListening(CancellationToken cancellationToken = default);
    void StopListening();
}
