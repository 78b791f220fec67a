/*
 * Fetches the list of web standalones from the cloud collaboration API. The client is set up like
 * AccountPanoramaApiClient, with an error-handling wrapper around the authenticating provider, the
 * same base path and the same shared options. GetWebStandalonesAsync then issues one GET on the
 * webstandalone path.
 */
using Chaos.CloudCollaboration.Adapter.Dto;
using Chaos.WebServices.Endpoints;
using Eltador.Authentication;
using Eltador.WebServices;

namespace Chaos.CloudCollaboration.Adapter.Client;

public interface IWebStandaloneApiClient
{
    Task<ICollection<WebStandaloneResponse>> GetWebStandalonesAsync(CancellationToken cancellationToken = default);
}

public class WebStandaloneApiClient : AuthorizedApiClient, IWebStandaloneApiClient
{
    public WebStandaloneApiClient(IAuthenticateHttpProvider httpProvider, IEndpoint endpoint)
        : base(new ErrorHandlingAuthenticateHttpProvider(httpProvider), endpoint, "/api/eltador/v4.1") =>
        UseOptions(CloudCollaborationWebServiceOptions.ApiClientOptions);
    
    public async Task<ICollection<WebStandaloneResponse>> GetWebStandalonesAsync(CancellationToken cancellationToken = default) =>
        await GetAsync<ICollection<WebStandaloneResponse>>($"webstandalone", cancellationToken).ConfigureAwait(false);
}
