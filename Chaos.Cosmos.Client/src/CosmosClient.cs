/*
 * Wraps a local content service behind typed async calls, mostly over one shared gRPC channel, and
 * reads raw files with a plain HttpClient. The constructor builds two separate handlers: one
 * drives the HttpClient and the other drives the gRPC channel. Each request method creates a
 * short-lived generated API client on that channel, sets per-call metadata through
 * CreateRequestHeaders, and returns the unwrapped response field. Listener factories hand the same
 * channel to the objects they create. DisposeAsync runs ShutdownAsync, which shuts down and
 * disposes the channel, the client and both handlers, so nothing built from this instance should
 * be used afterwards.
 */
using System.Net.Http;
using System.Net.Security;
using System.Text.Json;
using System.Text.Json.Nodes;

using Chaos.Cosmos.Client;
using Content.V1Beta2;

using Eltador;

using Grpc.Core;
using Grpc.Net.Client;

using CosmosContent = global::Content;

namespace Chaos.Cosmos.Client;

/// <summary>
/// Implements ICosmosClient. Nothing is opened until the first call: GrpcChannel.ForAddress and
/// HttpClient only connect when a request is sent.
/// </summary>
internal class CosmosClient : ICosmosClient, IAsyncDisposable
{
    private const string GrpcChannelAddress = "https://127.0.0.1:30306";
    private const string PackageBaseAddress = "https://127.0.0.1:30306/api/v1/package";

    /// <summary>
    /// Backs _httpClient, which only DownloadFileAsync uses.
    /// </summary>
    private readonly HttpMessageHandler _httpHandler;
    /// <summary>
    /// Backs _grpcChannel. It is kept in a field so ShutdownAsync can dispose it after the channel
    /// has shut down.
    /// </summary>
    private readonly HttpMessageHandler _grpcHandler;
    private readonly HttpClient         _httpClient;
    private readonly GrpcChannel        _grpcChannel;
    private readonly ILogger            _logger;

    public CosmosClient(ILogger logger)
    {
        _logger = logger;

        // CreateHttpHandler is called twice so the HttpClient and the gRPC channel do not share a
        // handler instance, and each handler can be disposed with its owner.
        _httpHandler = CreateHttpHandler();
        _httpClient  = CreateHttpClient(_httpHandler);

        _grpcHandler = CreateHttpHandler();
        _grpcChannel = CreateGrpcChannel(GrpcChannelAddress, _grpcHandler);
    }

    /// <inheritdoc />
    public async ValueTask DisposeAsync()
    {
        // This is the only teardown path. The listeners created below hold _grpcChannel, which
        // ShutdownAsync disposes.
        await ShutdownAsync();
    }

    /// <inheritdoc />
    public ICosmosApplicationStateListener CreateApplicationStateListener()
    {
        // Each factory call returns a new listener bound to the shared channel and logger. The
        // client keeps no reference to it.
        return new CosmosApplicationStateListener(_grpcChannel, _logger);
    }

    /// <inheritdoc />
    public ICosmosPackageStatusListener CreatePackageStatusListener()
    {
        return new CosmosPackageStatusListener(_grpcChannel, _logger);
    }

    /// <inheritdoc />
    public ICosmosPackageImportListener CreatePackageImportListener(CosmosClientContext clientContext)
    {
        return new CosmosPackageImportListener(_grpcChannel, _logger, clientContext);
    }

    /// <inheritdoc />
    public ICosmosPackageImportListener CreatePackageImportListener(CosmosClientContext clientContext, IEnumerable<string> placementModes)
    {
        return new CosmosPackageImportListener(_grpcChannel, _logger, clientContext, placementModes);
    }

    /// <inheritdoc />
    public async Task<CosmosContent.V1Beta2.ApplicationState> GetApplicationStateAsync(CancellationToken cancellationToken = default)
    {
        // A generated client is cheap and stateless apart from the channel, so one is created per
        // call instead of being cached.
        var applicationStateClient = new ApplicationStateAPI.ApplicationStateAPIClient(_grpcChannel);

        var applicationStateRequest = new GetApplicationStateRequest();

        var applicationStateResponse = await applicationStateClient.GetApplicationStateAsync(applicationStateRequest, cancellationToken: cancellationToken);

        return applicationStateResponse.CurrentState;
    }

    /// <inheritdoc />
    public async Task<CosmosContent.V1Beta2.Package> GetPackageAsync(string packageId, uint revisionNumber, string language, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        // The language goes into the x-lang header only when non-empty, and x-cache is sent as
        // "true" by default.
        var requestHeaders = CreateRequestHeaders(language);

        var callOptions = new CallOptions(
            headers: requestHeaders,
            cancellationToken: cancellationToken);

        var findPackageByIdRequest = new FindPackageByIdRequest
        {
            Id = packageId
        };

        // Zero means no specific revision, so RevisionNumber stays unset in the request. For
        // example, revisionNumber 0 sends only Id, while 4 sends Id and RevisionNumber 4.
        if (revisionNumber > 0)
        {
            findPackageByIdRequest.RevisionNumber = revisionNumber;
        }

        var findPackageByIdResponse = await packagesClient.FindPackageByIdAsync(findPackageByIdRequest, callOptions);

        return findPackageByIdResponse.Package;
    }

    /// <inheritdoc />
    public async Task<CosmosContent.V1Beta2.Package> DownloadPackageAsync(string packageId, uint revisionNumber, string language, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        // Unlike GetPackageAsync, this call sends x-cache "false", and it uses the DownloadPackage
        // RPC rather than FindPackageById.
        var requestHeaders = CreateRequestHeaders(language, cache: false);

        var callOptions = new CallOptions(
            headers: requestHeaders,
            cancellationToken: cancellationToken);

        var downloadPackageRequest = new DownloadPackageRequest
        {
            Id = packageId
        };

        if (revisionNumber > 0)
        {
            downloadPackageRequest.RevisionNumber = revisionNumber;
        }

        var downloadPackageResponse = await packagesClient.DownloadPackageAsync(downloadPackageRequest, callOptions);

        return downloadPackageResponse.Package;
    }

    /// <inheritdoc />
    public async Task DeletePackagesAsync(IEnumerable<string> packageIds, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        // No language is passed, so only the x-cache "false" header is sent.
        var requestHeaders = CreateRequestHeaders(cache: false);

        var callOptions = new CallOptions(
            headers: requestHeaders,
            cancellationToken: cancellationToken);

        // DeleteVariants is set once for the whole batch, not per package.
        var deletePackagesRequest = new DeletePackagesRequest
        {
            DeleteVariants = true
        };

        // Each id becomes a PackageWithConfigurations carrying only PackageId. An empty sequence
        // still sends a request with an empty Packages list.
        foreach (var packageId in packageIds)
        {
            var packageWithConfigurations = new PackageWithConfigurations
            {
                PackageId = packageId,
            };

            deletePackagesRequest.Packages.Add(packageWithConfigurations);
        }

        await packagesClient.DeletePackagesAsync(deletePackagesRequest, callOptions);
    }

    /// <inheritdoc />
    public async Task DeletePackageAsync(string packageId, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        // No metadata is attached here, so neither x-cache nor x-lang reaches the server for this
        // call.
        var callOptions = new CallOptions(cancellationToken: cancellationToken);

        var deletePackageRequest = new DeletePackageRequest
        {
            PackageId = packageId
        };

        await packagesClient.DeletePackageAsync(deletePackageRequest, callOptions);
    }

    /// <inheritdoc />
    public async Task<CosmosContent.V1Beta2.Package?> FindPackageAsync(string packageId, string language, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        var requestHeaders = CreateRequestHeaders(language);

        var callOptions = new CallOptions(
            headers: requestHeaders,
            cancellationToken: cancellationToken);

        // The filter is an Or expression with a single Equals condition on the id, so only
        // packages with that exact id can match.
        var findPackageRequest = new FindPackagesRequest
        {
            Filter = new FindPackagesFilterCriteria
            {
                Expression = new FindPackagesFilterCriteria.Types.Expression
                {
                    Operator = FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Or,
                    Conditions =
                    {
                        new FindPackagesFilterCriteria.Types.Expression.Types.Condition
                        {
                            Operator = FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Equals,
                            Id       = packageId
                        }
                    }
                }
            },
            Order = new FindPackagesOrderCriteria
            {
                Direction = FindPackagesOrderCriteria.Types.OrderDirection.Descending,
                OrderBy   = FindPackagesOrderCriteria.Types.OrderBy.Revision
            },
            Limit = new FindPackagesLimitCriteria
            {
                Items = 1
            }
        };

        var findPackageResponse = await packagesClient.FindPackagesAsync(findPackageRequest, callOptions);

        // No match gives null. Descending revision order with a limit of 1 picks the latest
        // revision.
        return findPackageResponse.Packages.FirstOrDefault();
    }

    /// <inheritdoc />
    public async Task<IEnumerable<CosmosContent.V1Beta2.Package>> FindPackagesAsync(IEnumerable<string> packageIds, string language, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        // Same headers as FindPackageAsync, with cache made explicit.
        var requestHeaders = CreateRequestHeaders(language, cache: true);

        var callOptions = new CallOptions(headers: requestHeaders, cancellationToken: cancellationToken);

        // All ids are Or-ed together, so a package matching any one of them is returned.
        var expression = new FindPackagesFilterCriteria.Types.Expression
        {
            Operator = FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Or
        };

        // packageIds is enumerated here and again by Count() below, so a lazy sequence runs twice
        // and must yield the same items both times.
        foreach (var packageId in packageIds)
        {
            var condition = new FindPackagesFilterCriteria.Types.Expression.Types.Condition
            {
                Operator = FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Equals,
                Id       = packageId
            };

            expression.Conditions.Add(condition);
        }

        var findPackageRequest = new FindPackagesRequest
        {
            Filter = new FindPackagesFilterCriteria
            {
                Expression = expression
            },
            Order = new FindPackagesOrderCriteria
            {
                Direction = FindPackagesOrderCriteria.Types.OrderDirection.Ascending,
                OrderBy   = FindPackagesOrderCriteria.Types.OrderBy.Revision
            },
            Limit = new FindPackagesLimitCriteria
            {
                Items = (uint)packageIds.Count()
            }
        };

        var packages = new List<CosmosContent.V1Beta2.Package>();

        // Pages through results by advancing Offset. For example, with 3 ids, a first response of
        // 2 packages sets Offset to 2, and a second response of 1 brings the count to 3, which
        // ends the loop. An empty page ends it early, so the result can hold fewer packages than
        // ids. The count is compared with the limit, not with which ids were found.
        while (packages.Count < findPackageRequest.Limit.Items)
        {
            var findPackageResponse = await packagesClient.FindPackagesAsync(findPackageRequest, callOptions);

            if (findPackageResponse.Packages.Count == 0)
            {
                break;
            }

            packages.AddRange(findPackageResponse.Packages);

            // Without this increment every iteration would fetch the same first page again.
            findPackageRequest.Limit.Offset += (uint)findPackageResponse.Packages.Count;
        }

        // Packages come back in the order the pages arrived, with ascending revision within each
        // request.
        return packages.ToArray();
    }

    public async Task<IEnumerable<string>> GetAttributesAsync(string packageId, CancellationToken cancellationToken = default)
    {
        try
        {
            var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

            // Default headers: x-cache "true" and no language.
            var requestHeaders = CreateRequestHeaders();

            var callOptions = new CallOptions(
                headers: requestHeaders,
                cancellationToken: cancellationToken);

            var findPackageResponse = await packagesClient.FindPackageInfoAsync(
                new FindPackageInfoRequest
                {
                    Id   = packageId,
                    Type = PackageInfo.Attributes
                },
                callOptions);


            // The Attributes field is a JSON string that is parsed as an array of strings. For
            // example, ["a","b"] gives two entries, and the JSON literal null gives an empty
            // sequence instead of null. Malformed JSON throws JsonException, which the catch below
            // does not handle.
            return JsonSerializer.Deserialize<IEnumerable<string>>(findPackageResponse.AttributesInfo.Attributes) ?? [];
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.NotFound)
        {
            // Only NotFound is logged before being rethrown unchanged. Any other RpcException
            // propagates without a log entry.
            _logger.LogException(ex, $"Failed to retrieve metadata attributes for asset package '{packageId}'. Please contact the Assets Team if this issue persists.", LogLevel.Error);
            throw;
        }
    }

    public async Task<LowPolyOutlineInfo> GetOutlineAsync(string packageId, CancellationToken cancellationToken = default)
    {
        try
        {
            var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

            var requestHeaders = CreateRequestHeaders();

            var callOptions = new CallOptions(
                headers: requestHeaders,
                cancellationToken: cancellationToken);

            var findPackageResponse = await packagesClient.FindPackageInfoAsync(
                new FindPackageInfoRequest
                {
                    Id   = packageId,
                    Type = PackageInfo.LowPolyOutline
                },
                callOptions);

            // The same FindPackageInfo RPC as GetAttributesAsync, with the info type switched to
            // LowPolyOutline, so a different response field is read.
            return findPackageResponse.LowPolyOutlineInfo;
        }
        catch (RpcException ex) when (ex.StatusCode == StatusCode.NotFound)
        {
            _logger.LogException(ex, $"Failed to retrieve Low-poly Outline for asset package '{packageId}'. Please contact the Assets Team if this issue persists.", LogLevel.Error);
            throw;
        }
    }

    public async Task<IEnumerable<Representation>> GetRepresentationsAsync(string packageId, uint revisionNumber, CancellationToken cancellationToken = default)
    {
        var packagesClient = new PackagesAPI.PackagesAPIClient(_grpcChannel);

        var requestHeaders = CreateRequestHeaders();

        var callOptions = new CallOptions(
            headers: requestHeaders,
            cancellationToken: cancellationToken);

        var findAllRepresentationsRequest = new FindAllRepresentationsRequest
        {
            PackageId = packageId
        };

        // Zero leaves RevisionNumber unset, as in GetPackageAsync.
        if (revisionNumber > 0)
        {
            findAllRepresentationsRequest.RevisionNumber = revisionNumber;
        }

        var findAllRepresentationsResponse = await packagesClient.FindAllRepresentationsAsync(findAllRepresentationsRequest, callOptions);

        return findAllRepresentationsResponse.Representations;
    }

    /// <inheritdoc />
    public async Task<string> ResolveFilePathAsync(string packageId, uint revisionNumber, string filePathToken, CancellationToken cancellationToken = default)
    {
        var pathClient = new PathAPI.PathAPIClient(_grpcChannel);

        var requestHeaders = CreateRequestHeaders();

        var callOptions = new CallOptions(headers: requestHeaders, cancellationToken: cancellationToken);

        var resolvePathRequest = new ResolveFilePathsRequest
        {
            PackageId = packageId
        };

        if (revisionNumber > 0)
        {
            resolvePathRequest.RevisionNumber = revisionNumber;
        }

        // One token is sent, and the result is the Absolute path of the first returned entry.
        // First() throws InvalidOperationException if the response has no paths.
        resolvePathRequest.Tokens.Add(filePathToken);

        var resolveFilePathsResponse = await pathClient.ResolveFilePathsAsync(resolvePathRequest, callOptions);

        return resolveFilePathsResponse.Paths.First().Absolute;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<string>> ResolveFilePathsAsync(string packageId, uint revisionNumber, IEnumerable<string> filePathTokens, CancellationToken cancellationToken = default)
    {
        var pathClient = new PathAPI.PathAPIClient(_grpcChannel);

        var requestHeaders = CreateRequestHeaders();

        var callOptions = new CallOptions(headers: requestHeaders, cancellationToken: cancellationToken);

        var resolvePathRequest = new ResolveFilePathsRequest
        {
            PackageId = packageId,
        };

        if (revisionNumber > 0)
        {
            resolvePathRequest.RevisionNumber = revisionNumber;
        }

        // Tokens keep their input order. The returned array is mapped from response paths in
        // response order, with one Absolute string per returned entry.
        foreach (var token in filePathTokens)
        {
            resolvePathRequest.Tokens.Add(token);
        }

        var resolveFilePathsResponse = await pathClient.ResolveFilePathsAsync(resolvePathRequest, callOptions);

        return resolveFilePathsResponse.Paths.Select(path => path.Absolute).ToArray();
    }

    /// <summary>
    /// Builds per-call gRPC metadata. x-cache is always present, and x-lang is added only for a
    /// non-null, non-empty language. For example, (null, false) yields just x-cache "false", while
    /// a language L with the default cache yields x-cache "true" and x-lang L.
    /// </summary>
    private static Metadata CreateRequestHeaders(string? language = null, bool cache = true)
    {
        var requestHeaders = new Metadata { { "x-cache", cache ? "true" : "false" } };

        if (!string.IsNullOrEmpty(language))
        {
            requestHeaders.Add("x-lang", language);
        }

        return requestHeaders;
    }

    /// <inheritdoc />
    public async Task<byte[]> DownloadFileAsync(string filePath, CancellationToken cancellationToken = default)
    {
        // filePath is appended with no separator, so it must supply its own leading slash. For
        // example, "/a/b" gives ".../package/a/b", while "a/b" gives ".../packagea/b".
        var address = new Uri(PackageBaseAddress + filePath);

        using var httpRequest = new HttpRequestMessage(HttpMethod.Get, address);

        // The response is disposed on return, so the body is read fully into memory before leaving
        // the method.
        using var httpResponse = await _httpClient.SendAsync(httpRequest, cancellationToken);

        // A non-success status code throws HttpRequestException before the body is read.
        httpResponse.EnsureSuccessStatusCode();

        return await httpResponse.Content.ReadAsByteArrayAsync(cancellationToken);
    }

    /// <summary>
    /// Returns a fresh handler on each call. The constructor relies on this to give the HTTP and
    /// gRPC paths distinct instances.
    /// </summary>
    private static HttpMessageHandler CreateHttpHandler()
    {
        return new HttpClientHandler
        {
            ServerCertificateCustomValidationCallback = (request, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || request.RequestUri is { IsLoopback: true }
        };
    }

    private static HttpClient CreateHttpClient(HttpMessageHandler httpHandler)
    {
        return new HttpClient(httpHandler);
    }

    /// <summary>
    /// The channel sends through the given handler instead of creating its own, so the handler's
    /// certificate callback applies to every gRPC call.
    /// </summary>
    private static GrpcChannel CreateGrpcChannel(string baseAddress, HttpMessageHandler httpHandler)
    {
        var grpcChannelOptions = new GrpcChannelOptions
        {
            HttpHandler = httpHandler
        };

        return GrpcChannel.ForAddress(baseAddress, grpcChannelOptions);
    }

    private async Task ShutdownAsync()
    {
        // The channel is shut down before it and its handler are disposed, so the transport is
        // still alive while the shutdown runs.
        await _grpcChannel.ShutdownAsync();

        _grpcChannel.Dispose();
        _grpcHandler.Dispose();

        // The HttpClient is disposed before its handler, matching the order used for the channel
        // above.
        _httpClient.Dispose();
        _httpHandler.Dispose();
    }

    /// <inheritdoc />
    public async Task SelectAsync(CosmosClientContext clientContext, IEnumerable<PackageIdentifier> packages, CancellationToken cancellationToken = default)
    {
        var selectionClient = new SelectionAPI.SelectionAPIClient(_grpcChannel);

        // Both ImporterId and ClientId come from the context. The packages are copied into the
        // request's repeated field as given.
        var selectRequest = new SelectRequest { ImporterId = clientContext.ImporterId, ClientId = clientContext.ClientId };
        selectRequest.Packages.AddRange(packages);

        await selectionClient.SelectAsync(selectRequest, cancellationToken: cancellationToken);
    }

    public async Task EnableSelectionAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default)
    {
        var selectionClient = new SelectionAPI.SelectionAPIClient(_grpcChannel);

        var enableSelectionRequest = new EnableSelectionRequest { ImporterId = clientContext.ImporterId, ClientId = clientContext.ClientId };

        // The awaited result is discarded. StatusCode.Unknown and a factory for an empty
        // EnableSelectionResponse are passed to WithDefaultResponseAsync, so a failed call is only
        // passed on if that helper does not substitute the response.
        await selectionClient.EnableSelectionAsync(enableSelectionRequest, cancellationToken: cancellationToken).WithDefaultResponseAsync(StatusCode.Unknown, () => new EnableSelectionResponse());
    }

    public async Task DisableSelectionAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default)
    {
        var selectionClient = new SelectionAPI.SelectionAPIClient(_grpcChannel);

        var disableSelectionRequest = new DisableSelectionRequest { ImporterId = clientContext.ImporterId, ClientId = clientContext.ClientId };

        // Mirrors EnableSelectionAsync with the Disable request and response types.
        await selectionClient.DisableSelectionAsync(disableSelectionRequest, cancellationToken: cancellationToken).WithDefaultResponseAsync(StatusCode.Unknown, () => new DisableSelectionResponse());
    }

    public async Task<CosmosSelectionState> GetSelectionStateAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default)
    {
        var selectionClient = new SelectionAPI.SelectionAPIClient(_grpcChannel);

        // Unlike the other selection requests, only ImporterId is sent here, with no ClientId.
        var getStateRequest = new GetStateRequest { ImporterId = clientContext.ImporterId };

        var getStateResponse = await selectionClient.GetStateAsync(getStateRequest, cancellationToken: cancellationToken).WithDefaultResponseAsync(StatusCode.Unknown, () => new GetStateResponse());

        // Copies IsActive and Packages from whichever response WithDefaultResponseAsync returns,
        // so a substituted empty GetStateResponse yields that message's default values.
        return new CosmosSelectionState(getStateResponse.IsActive, getStateResponse.Packages);
    }

    /// <inheritdoc />
    public ICosmosSelectionListener CreateSelectionListener(CosmosClientContext clientContext)
    {
        // Like the other listener factories, this binds the listener to the shared channel, and it
        // also passes the context through.
        return new CosmosSelectionListener(_grpcChannel, _logger, clientContext);
    }
}
