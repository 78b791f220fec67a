using System;

namespace Chaos.Cosmos.Client;

/// <summary>
/// Exposes server-pushed availability and application state changes as events.
/// </summary>
public interface ICosmosApplicationStateListener : ICosmosClientListener
{
    /// <summary>
    /// Subscribes the client to receive availability updates from the server
    /// </summary>
    event EventHandler<CosmosAvailabilityChangedEventArgs>? ClientAvailabilityChanged;
        
    /// <summary>
    /// Subscribes the client to receive application state updates from the server
    /// </summary>
    event EventHandler<CosmosApplicationStateChangeEventArgs>? ApplicationStateChanged;
}
