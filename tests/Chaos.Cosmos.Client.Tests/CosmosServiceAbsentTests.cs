/*
 * Checks that the program container still builds when no content service is listening: a direct
 * call fails with Unavailable, and the listener reports the client as unavailable. Sharing the
 * "Cosmos service" collection keeps this class from running while CosmosClientTests has the
 * service up.
 */
using Autofac;
using Eltador.App;
using Grpc.Core;
using Xunit;

namespace Chaos.Cosmos.Client.Tests;

[Collection("Cosmos service")]
public class CosmosServiceAbsentTests
{
    [Fact]
    public async Task Without_the_service_the_program_starts_calls_fail_and_the_listener_reports_unavailable()
    {
        using var container = Program.BuildContainer();
        var client = container.Resolve<ICosmosClient>();

        var error = await Assert.ThrowsAsync<RpcException>(() => client.GetApplicationStateAsync());
        Assert.Equal(StatusCode.Unavailable, error.StatusCode);

        using var listener = client.CreateApplicationStateListener();
        var available = new TaskCompletionSource<bool>();
        listener.ClientAvailabilityChanged += (_, e) => available.TrySetResult(e.IsAvailable);
        // With the arguments 2 and 10 ms, the listener's first availability report must be false,
        // and it must arrive within the 10-second wait.
        listener.StartListening(2, TimeSpan.FromMilliseconds(10));
        Assert.False(await available.Task.WaitAsync(TimeSpan.FromSeconds(10)));
    }
}
