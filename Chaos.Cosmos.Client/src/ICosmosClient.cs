using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Content.V1Beta2;

namespace Chaos.Cosmos.Client;

/// <summary>
/// Calls into the local content-asset service. For every call that takes a revision number, 0 means
/// the latest revision.
/// </summary>
public interface ICosmosClient
{
    #region Listeners
    /// <summary>
    /// Each Create call returns a new listener; it receives nothing until StartListening is called,
    /// and the caller owns and must dispose it.
    /// </summary>
    ICosmosApplicationStateListener CreateApplicationStateListener();
    ICosmosPackageStatusListener CreatePackageStatusListener();
    ICosmosPackageImportListener CreatePackageImportListener(CosmosClientContext clientContext);
    /// <summary>
    /// This overload also takes placement modes, which presumably limit which import requests
    /// arrive; the exact filtering is not shown here.
    /// </summary>
    ICosmosPackageImportListener CreatePackageImportListener(CosmosClientContext clientContext, IEnumerable<string> placementModes);
    #endregion
        
    /// <summary>
    /// Gets the current application state of the Chaos Cosmos server.
    /// </summary>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The current application state of the Chaos Cosmos server.</returns>
    Task<ApplicationState> GetApplicationStateAsync(CancellationToken cancellationToken = default);
        
    /// <summary>
    /// Gets package information from the Chaos Cosmos server. The package will have its path fields resolved.
    /// </summary>
    /// <param name="packageId">The ID of the package to get.</param>
    /// <param name="revisionNumber">The revision of the package to get. Specify `0` for the latest revision.</param>
    /// <param name="language">The culture ID of the desired language for package metadata. Defaults to English. See <see href="https://learn.microsoft.com/en-us/openspecs/office_standards/ms-oe376/6c085406-a698-4e12-9d4d-c3b0ee3dbc4a">this Microsoft article</see> for details on culture IDs.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The requested package.</returns>
    Task<Package> GetPackageAsync(string packageId, uint revisionNumber, string language, CancellationToken cancellationToken = default);

    /// <summary>
    /// Updates the given package if already present, including all representation data, or
    /// downloads the package from the Revit Content Share and caches it if not already present.
    /// The package has a hard dependency on the DownloadFileAsync method, so a call to it for files within
    /// the package folder should resolve with no additional network bandwidth required (a concept known as Request Coalescing),
    /// unless the package has had files deleted, contains temporary file paths, or DownloadFileAsync was never called on files within it.
    /// </summary>
    /// <param name="packageId">The ID of the package to download.</param>
    /// <param name="revisionNumber">The revision of the package to download. Specify `0` for the latest revision.</param>
    /// <param name="language">The culture ID of the desired language for package metadata. Defaults to English. See <see href="https://learn.microsoft.com/en-us/openspecs/office_standards/ms-oe376/6c085406-a698-4e12-9d4d-c3b0ee3dbc4a">this Microsoft article</see> for details on culture IDs.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The cached package with path fields resolved.</returns>
    Task<Package> DownloadPackageAsync(string packageId, uint revisionNumber, string language, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the given packages from the Chaos Cosmos cache.
    /// </summary>
    /// <param name="packageIds">The IDs of the packages to delete.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>A <see cref="Task"/> which may be awaited.</returns>
    Task DeletePackagesAsync(IEnumerable<string> packageIds, CancellationToken cancellationToken = default);

    /// <summary>
    /// Deletes the given package from the Chaos Cosmos cache.
    /// </summary>
    /// <param name="packageId">The ID of the package to delete.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>A <see cref="Task"/> which may be awaited.</returns>
    Task DeletePackageAsync(string packageId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Finds the latest revision of a cached package from the Chaos Cosmos server. The package will have its path fields resolved.
    /// </summary>
    /// <param name="packageId">The ID of the package to find.</param>
    /// <param name="language">The culture ID of the desired language for package metadata. Defaults to English. See <see href="https://learn.microsoft.com/en-us/openspecs/office_standards/ms-oe376/6c085406-a698-4e12-9d4d-c3b0ee3dbc4a">this Microsoft article</see> for details on culture IDs.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The cached package with path fields resolved or null if no package matches the given ID (and an input of `0` for the revision number).</returns>
    Task<Package?> FindPackageAsync(string packageId, string language, CancellationToken cancellationToken = default);

    /// <summary>
    /// Finds the given set of packages from the Chaos Cosmos server. The packages will have their path fields resolved.
    /// </summary>
    /// <param name="packageIds">The IDs of the packages to find.</param>
    /// <param name="language">The culture ID of the desired language for package metadata. Defaults to English. See <see href="https://learn.microsoft.com/en-us/openspecs/office_standards/ms-oe376/6c085406-a698-4e12-9d4d-c3b0ee3dbc4a">this Microsoft article</see> for details on culture IDs.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>A collection of cached packages with path fields resolved.</returns>
    Task<IEnumerable<Package>> FindPackagesAsync(IEnumerable<string> packageIds, string language, CancellationToken cancellationToken = default);
        
    /// <summary>
    /// Gets the list of attributes belonging to the given package.
    /// </summary>
    /// <param name="packageId">The ID of the package to search.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>A collection of attributes belonging to the given package.</returns>
    Task<IEnumerable<string>> GetAttributesAsync(string packageId, CancellationToken cancellationToken = default);
        
    /// <summary>
    /// Downloads the low-poly outline data for a package.
    /// </summary>
    /// <param name="packageId">The ID of the package to search.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The normalized outline data for the given package.</returns>
    Task<LowPolyOutlineInfo> GetOutlineAsync(string packageId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Downloads the representations for a package revision.
    /// </summary>
    /// <param name="packageId">The ID of the package to search.</param>
    /// <param name="revisionNumber">The package revision to search. Specify `0` for the latest revision.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>A sequence of representations for the given package revision.</returns>
    Task<IEnumerable<Representation>> GetRepresentationsAsync(string packageId, uint revisionNumber,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Resolves a file path token provided by a package revision.
    /// </summary>
    /// <param name="packageId">The ID of the package.</param>
    /// <param name="revisionNumber">The package revision to search. Specify `0` for the latest revision.</param>
    /// <param name="filePathToken">The file path token to resolve.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The resolved file path.</returns>
    Task<string> ResolveFilePathAsync(string packageId, uint revisionNumber, string filePathToken,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Resolves file path tokens provided by a package revision.
    /// </summary>
    /// <param name="packageId">The ID of the package.</param>
    /// <param name="revisionNumber">The package revision to search. Specify `0` for the latest revision.</param>
    /// <param name="filePathTokens">The file path tokens to resolve.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The resolved file paths.</returns>
    Task<IEnumerable<string>> ResolveFilePathsAsync(string packageId, uint revisionNumber,
        IEnumerable<string> filePathTokens, CancellationToken cancellationToken = default);

    /// <summary>
    /// Downloads a file from the Revit Content Share and caches it. If the provided file path does not
    /// reference an external location, the file is opened and returned directly. This is always the behavior for File Path Tokens.
    /// </summary>
    /// <param name="filePath">The external file path to download (an SMB path may be provided in some cases) or a file path token.</param>
    /// <param name="cancellationToken">A cancellation token used to cancel the operation. Defaults to no cancellation token.</param>
    /// <returns>The file's bytes.</returns>
    Task<byte[]> DownloadFileAsync(string filePath, CancellationToken cancellationToken = default);
        
    #region Selection
    /// <summary>
    /// Replaces the selection for the given client context with the packages passed in.
    /// </summary>
    Task SelectAsync(CosmosClientContext clientContext, IEnumerable<PackageIdentifier> packages, CancellationToken cancellationToken = default);
    /// <summary>
    /// Enabling and disabling selection are per client context; GetSelectionStateAsync reports the
    /// resulting IsActive flag.
    /// </summary>
    Task EnableSelectionAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default);
    Task DisableSelectionAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default);
    Task<CosmosSelectionState> GetSelectionStateAsync(CosmosClientContext clientContext, CancellationToken cancellationToken = default);
    /// <summary>
    /// The listener is tied to clientContext and only receives updates addressed to that importer
    /// and client.
    /// </summary>
    ICosmosSelectionListener CreateSelectionListener(CosmosClientContext clientContext);
    #endregion
}
