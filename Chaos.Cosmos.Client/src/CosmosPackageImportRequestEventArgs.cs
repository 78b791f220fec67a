/*
 * Event data for one import request: the package and revision from the base class, the requested
 * variant, and a placement mode that is null when omitted.
 */
namespace Chaos.Cosmos.Client;

public class CosmosPackageImportRequestEventArgs : CosmosPackageEventArgs
{
    public CosmosPackageImportRequestEventArgs(
        string packageId,
        uint revisionNumber,
        string variantId,
        string? placementMode = null)
        : base(packageId, revisionNumber)
    {
        VariantId = variantId;
        PlacementMode = placementMode;
    }

    public string VariantId { get; }
    public string? PlacementMode { get; }
}
