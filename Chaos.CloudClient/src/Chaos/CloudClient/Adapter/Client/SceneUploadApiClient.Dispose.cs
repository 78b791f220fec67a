/*
 * Makes synchronous disposal block until the asynchronous disposal has finished.
 */
namespace Chaos.CloudClient.Adapter.Client;

public sealed partial class SceneUploadApiClient
{
    public void Dispose() => DisposeAsync().AsTask().GetAwaiter().GetResult();
}
