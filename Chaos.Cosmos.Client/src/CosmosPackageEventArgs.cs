/*
 * Base event data naming a package and its revision, shared by the import-request and
 * status-change event arguments.
 */
using System;

namespace Chaos.Cosmos.Client;

public class CosmosPackageEventArgs : EventArgs
{
    public CosmosPackageEventArgs(
        string packageId,
        uint revisionNumber)
    {
        PackageId = packageId;
        RevisionNumber = revisionNumber;
    }

    public string PackageId { get; }
    public uint RevisionNumber { get; }
}
