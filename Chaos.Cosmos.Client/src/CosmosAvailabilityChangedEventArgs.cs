/*
 * Carries a single reachability flag to availability event subscribers, fixed when the instance is
 * created.
 */
using System;

namespace Chaos.Cosmos.Client
{
  public class CosmosAvailabilityChangedEventArgs : EventArgs
  {
    //Constructors
    public CosmosAvailabilityChangedEventArgs(
      bool isAvailable)
    {
      this.IsAvailable = isAvailable;
    }

    //Properties
    public bool IsAvailable { get; }
  }
}
