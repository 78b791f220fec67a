using System;

namespace Chaos.Cosmos.Client;

/// <summary>
/// Exposes availability status changes for packages as the server reports them.
/// </summary>
public interface ICosmosPackageStatusListener : ICosmosClientListener
{
    /// <summary>
    /// Subscribes the client to receive package status updates from the server
    /// </summary>
    event EventHandler<CosmosPackageStatusChangeEventArgs>? PackageStatusChanged;
}
