/*
 * Event data pairing a package revision with an importer id and a PackageAvailabilityStatus from
 * the content protocol; it only stores these values.
 */
using Content.V1Beta2;

namespace Chaos.Cosmos.Client;

public class CosmosPackageStatusChangeEventArgs : CosmosPackageEventArgs
{
    public CosmosPackageStatusChangeEventArgs(
        string packageId,
        uint revisionNumber,
        string importerId,
        Package.Types.PackageAvailabilityStatus status)
        : base(packageId, revisionNumber)
    {
        ImporterId = importerId;
        Status = status;
    }

    public string ImporterId { get; }

    public Package.Types.PackageAvailabilityStatus Status { get; }
}
