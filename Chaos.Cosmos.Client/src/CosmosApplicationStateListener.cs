/*
 * Turns a gRPC application state stream into .NET events over the channel held by the base
 * listener. WaitForEventsAsync first makes a unary GetApplicationState call as a connectivity
 * probe, and raises ClientAvailabilityChanged with true only if that call returns. It then opens
 * the server-streaming WaitForStateChange call and yields one event-args object per message.
 * OnEventReceived forwards each item to ApplicationStateChanged. OnErrorOccured runs the base
 * error handling and then reports the service as unavailable when the status code is Unavailable.
 */
using Content.V1Beta2;
using Eltador;
using Grpc.Core;
using Grpc.Net.Client;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Chaos.Cosmos.Client
{
  internal class CosmosApplicationStateListener :
    CosmosClientListener<CosmosApplicationStateChangeEventArgs>,
  ICosmosApplicationStateListener
  {
    //Constructors
    public CosmosApplicationStateListener(
      GrpcChannel grpcChannel,
      ILogger logger)
      : base(grpcChannel, logger)
    {
    }

    //Events
    public event EventHandler<CosmosApplicationStateChangeEventArgs>? ApplicationStateChanged;
    public event EventHandler<CosmosAvailabilityChangedEventArgs>? ClientAvailabilityChanged;

    //Methods
    protected override async IAsyncEnumerable<CosmosApplicationStateChangeEventArgs> WaitForEventsAsync(
      [EnumeratorCancellation] 
      CancellationToken cancellationToken = default)
    {
      var applicationStateClient = new ApplicationStateAPI.ApplicationStateAPIClient(_grpcChannel);

      //NOTE: If test call succeeds, then the connection is available!
      var applicationState = await applicationStateClient.GetApplicationStateAsync(new GetApplicationStateRequest(), cancellationToken: cancellationToken);

      ClientAvailabilityChanged?.Invoke(this, new CosmosAvailabilityChangedEventArgs(true));

      var callOptions = new CallOptions(cancellationToken: cancellationToken);

      // The using declaration disposes the call when enumeration finishes or is abandoned, which
      // ends the server stream.
      using var stateChangeCall = applicationStateClient.WaitForStateChange(new WaitForStateChangeRequest(), callOptions);

      var responseStream = stateChangeCall.ResponseStream;
      // MoveNext returns false once the server completes the stream, which ends the enumeration.
      while (await responseStream.MoveNext(cancellationToken))
      {
        var response = responseStream.Current;

        yield return new CosmosApplicationStateChangeEventArgs(
          response.ChangedState, response.CurrentState);
      }
    }

    protected override void OnEventReceived(
      CosmosApplicationStateChangeEventArgs eventArgs)
    {
      ApplicationStateChanged?.Invoke(this, eventArgs);
    }

    protected override void OnErrorOccured(
      RpcException e)
    {
      //Invoke base logic!
      base.OnErrorOccured(e);

      //Check for network level errors!
      if (e.StatusCode.Equals(StatusCode.Unavailable))
        ClientAvailabilityChanged?.Invoke(this, new CosmosAvailabilityChangedEventArgs(false));
    }
  }
}
