using Eltador;

namespace Chaos.WebServices.Endpoints;

/// <summary>
/// Picks the environment from the sign-in service's backend URL: one naming staging selects Staging, any other
/// (or none) Production. A backend on this machine (loopback) serves every endpoint itself: each endpoint keeps
/// its path and takes the backend's scheme, host and port.
/// </summary>
public sealed class ChaosEnvironments : IChaosEnvironments
{
    private readonly bool _isStaging;

    private readonly Uri? _localBackend;

    public ChaosEnvironments(string? backendUrl, ILogger logger)
    {
        if (!Uri.TryCreate(backendUrl, UriKind.Absolute, out var backend))
        {
            logger.LogWarning($"No valid backend URL ('{backendUrl}'); using the production environment.");
            return;
        }

        _isStaging = backendUrl.Contains("staging", StringComparison.OrdinalIgnoreCase);
        _localBackend = backend.IsLoopback ? backend : null;
        logger.LogInformation($"Using the {(_isStaging ? "staging" : "production")} environment{(_localBackend is null ? "" : $" served by {_localBackend}")}.");
    }

    public IEndpoint CreateEndpoint(ChaosEnvironmentDependant<string> endpoint)
    {
        var uri = new Uri(_isStaging ? endpoint.Staging : endpoint.Production);
        if (_localBackend is not null)
            uri = new UriBuilder(uri) { Scheme = _localBackend.Scheme, Host = _localBackend.Host, Port = _localBackend.Port }.Uri;
        return new Endpoint(uri);
    }

    private sealed record Endpoint(Uri Uri) : IEndpoint, IWebServiceEndpoint;
}
