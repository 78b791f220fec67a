namespace Chaos.CloudClient.Adapter.Client;

/// <summary>
///     Defines a client factory which creates <see cref="ISceneUploadApiClient"/> instances.
/// </summary>
public interface ISceneUploadApiClientFactory
{
    /// <summary>
    ///     Creates a new Cloud web services client, asynchronously.
    /// </summary>
    /// <returns>The client.</returns>
    Task<ISceneUploadApiClient> CreateAsync(CancellationToken cancellationToken = default);
}
