namespace Chaos.Cosmos.Client;

/// <summary>
/// Defines the data in which a Cosmos importer client will send to the Cosmos Library
/// </summary>
public record CosmosClientContext
{
    /// <summary>
    /// Sent as the importer id and compared against each response's importer id, so only requests
    /// addressed to this importer are raised.
    /// </summary>
    public string ImporterId { get; init; }

    public string ClientId { get; init; }

    public string HostName { get; init; }

    public string HostVersion { get; init; }

    public string PluginName { get; init; }

    public string PluginVersion { get; init; }

    public string LanguageCode { get; init; }
}
