/*
 * Listener contract exposing selection updates through the SelectionRequested event.
 */
using System;

namespace Chaos.Cosmos.Client;

public interface ICosmosSelectionListener : ICosmosClientListener
{
    event EventHandler<CosmosSelectionRequestEventArgs>? SelectionRequested;
}
