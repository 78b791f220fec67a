/*
 * Fetches AI usage limits from the cloud integration service. Callers depend only on the
 * interface, and the class relies on its ErrorHandlingApiClient base to send the GET and read the
 * reply as an AiLimitsResponse.
 */
using System.Threading;
using System.Threading.Tasks;
using Chaos.CloudIntegration.Adapter.Dto;
using Chaos.WebServices.Endpoints;
using Eltador.Network;
using Eltador.WebServices;

namespace Chaos.CloudIntegration.Adapter.Client;

public interface IAiLimitsApiClient
{
    Task<AiLimitsResponse> GetLimitsAsync(CancellationToken cancellationToken = default);
}

public class AiLimitsApiClient : ErrorHandlingApiClient, IAiLimitsApiClient
{
    /// <summary>
    /// Every request path is placed under "/eltador" on the chosen endpoint.
    /// </summary>
    public AiLimitsApiClient(IHttpProvider httpProvider, IEndpoint endpoint) : base(httpProvider, endpoint, "/eltador")
    {
    }

    public async Task<AiLimitsResponse> GetLimitsAsync(CancellationToken cancellationToken = default)
    {
        // ConfigureAwait(false) lets the rest of the method run without the caller's
        // synchronization context.
        return await GetAsync<AiLimitsResponse>("/ai-limits.json", cancellationToken).ConfigureAwait(false);
    }
}
