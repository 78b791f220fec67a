/*
 * Read-only pair of an active flag and a package selection, both fixed at construction and stored
 * as passed.
 */
using System.Collections.Generic;
using Content.V1Beta2;

namespace Chaos.Cosmos.Client;

public class CosmosSelectionState
{
    public CosmosSelectionState(bool isActive, IEnumerable<PackageSelectionInfo> selection)
    {
        IsActive = isActive;
        Selection = selection;
    }

    public bool IsActive { get; }
    public IEnumerable<PackageSelectionInfo> Selection { get; }
}
