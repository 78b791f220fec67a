/*
 * Talks to the account panorama web API to read, download and upload panoramas, on top of the
 * shared authorized client base. Lookups and upload steps use path strings relative to the
 * client's endpoint, while image transfers take a full URL from the caller. The upload steps fit
 * together: the request step returns a guid and an image upload URL, the image step posts the
 * bytes to such a URL, and the finish step posts the panorama metadata as JSON.
 */
using System.Net.Http.Headers;
using Chaos.CloudCollaboration.Adapter.Dto;
using Chaos.WebServices.Endpoints;
using Eltador;
using Eltador.Authentication;
using Eltador.WebServices;
using Newtonsoft.Json;

namespace Chaos.CloudCollaboration.Adapter.Client;

public interface IAccountPanoramaApiClient
{
    Task<PanoramaResponse> GetAccountPanoramaAsync(Guid guid, CancellationToken cancellationToken = default);

    Task<ICollection<PanoramaResponse>> GetAllAccountPanoramasAsync(CancellationToken cancellationToken = default);

    Task<byte[]> DownloadImageAsync(string imageUrl, CancellationToken cancellationToken = default);

    Task<PanoramaUploadResponse> RequestAccountPanoramaUploadAsync(CancellationToken cancellationToken = default);

    Task UploadImageAsync(string                         uploadUrl, byte[] fileData, IProgress<ByteCountProgress>? progress = null,
                          CancellationToken              cancellationToken = default);


    Task<PanoramaResponse> FinishAccountPanoramaUploadAsync(CreatePanoramaRequest createPanoramaRequest, CancellationToken cancellationToken = default);


}

public class AccountPanoramaApiClient : AuthorizedApiClient, IAccountPanoramaApiClient
{
    /// <summary>
    /// The provider is wrapped for error handling before it reaches the base class, and the options
    /// object shared with WebStandaloneApiClient is applied, so both clients use the same options
    /// instance.
    /// </summary>
    public AccountPanoramaApiClient(IAuthenticateHttpProvider httpProvider, IEndpoint endpoint)
        : base(new ErrorHandlingAuthenticateHttpProvider(httpProvider), endpoint, "/api/eltador/v4.1") =>
        UseOptions(CloudCollaborationWebServiceOptions.ApiClientOptions);

    /// <summary>
    /// The D format writes the guid as 32 lowercase hex digits in hyphenated groups, without
    /// braces.
    /// </summary>
    public async Task<PanoramaResponse> GetAccountPanoramaAsync(Guid guid, CancellationToken cancellationToken = default) =>
        await GetAsync<PanoramaResponse>($"account-panorama/{guid:D}", cancellationToken).ConfigureAwait(false);


    public async Task<ICollection<PanoramaResponse>> GetAllAccountPanoramasAsync(CancellationToken cancellationToken = default) =>
        await GetAsync<ICollection<PanoramaResponse>>($"account-panorama", cancellationToken).ConfigureAwait(false);

    public async Task<byte[]> DownloadImageAsync(string downloadUrl, CancellationToken cancellationToken = default)
    {
#pragma warning disable CS0618 // Type or member is obsolete
        return await GetAsync<byte[]>(new Uri(downloadUrl), cancellationToken).ConfigureAwait(false);
#pragma warning restore CS0618 // Type or member is obsolete
    }



    public async Task<PanoramaUploadResponse> RequestAccountPanoramaUploadAsync(CancellationToken cancellationToken = default) =>
        await GetAsync<PanoramaUploadResponse>("account-panorama/request-upload", cancellationToken).ConfigureAwait(false);


    public async Task UploadImageAsync(string uploadUrl, byte[] fileData, IProgress<ByteCountProgress>? progress = null, CancellationToken cancellationToken = default)
    {
        var payload = new MultipartFormDataContent();

        // The part is labeled image/png no matter what fileData holds, and progress is handed to
        // the content along with the data.
        var body = new ProgressReportingByteArrayContent(fileData, progress)
        {
            Headers = { ContentType = new MediaTypeHeaderValue("image/png") }
        };

        // Both the form field name and the file name of this part are panorama.
        payload.Add(body, "panorama", "panorama");

        // Passes the five-minute UploadImageTimeout for this post only; the other calls here pass
        // no timeout.
        await PostAsync(payload, new Uri(uploadUrl), cancellationToken, UploadImageTimeout).ConfigureAwait(false);
    }

    public async Task<PanoramaResponse> FinishAccountPanoramaUploadAsync(CreatePanoramaRequest createPanoramaRequest, CancellationToken cancellationToken = default)
    {
        // Serializes with the settings from the client's options, so the JsonProperty names on
        // CreatePanoramaRequest become the field names in the body.
        var body = new StringContent(JsonConvert.SerializeObject(createPanoramaRequest, Options.SerializerSettings), new MediaTypeHeaderValue("application/json"));
        return await PostAsync<PanoramaResponse>(body, "account-panorama/finish-upload", cancellationToken).ConfigureAwait(false);
    }


    private static readonly TimeSpan UploadImageTimeout = TimeSpan.FromMinutes(5d);

}
