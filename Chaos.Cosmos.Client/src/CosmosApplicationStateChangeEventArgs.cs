/*
 * Carries one application state notification to event subscribers: the change that was reported
 * and the resulting current state, both fixed at construction.
 */
using Content.V1Beta2;
using System;

namespace Chaos.Cosmos.Client
{
  public class CosmosApplicationStateChangeEventArgs : EventArgs
  {
    //Constructors
    public CosmosApplicationStateChangeEventArgs(
      ApplicationStateChange change,
      ApplicationState state)
    {
      Change = change;
      State = state;
    }

    //Properties
    public ApplicationStateChange Change { get; }
    public ApplicationState State { get; }
  }
}
