using System;

namespace Chaos.Cosmos.Client;

/// <summary>
/// Exposes import requests that the server pushes to this client.
/// </summary>
public interface ICosmosPackageImportListener : ICosmosClientListener
{
    /// <summary>
    /// Subscribes the client to receive package import requests from the server
    /// </summary>
    event EventHandler<CosmosPackageImportRequestEventArgs>? PackageImportRequested;
}
