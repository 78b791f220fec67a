// Stand-in for the local content service (see CosmosService.cs): the gRPC services that 001 calls, served from the
// CosmosCatalogue.
using Content.V1Beta2;
using Grpc.Core;
using AvailabilityStatus = Content.V1Beta2.Package.Types.PackageAvailabilityStatus;
using Condition = Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition;
using Expression = Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression;

namespace LocalServices.Cosmos;

internal sealed class ApplicationStateApi(CosmosCatalogue catalogue) : ApplicationStateAPI.ApplicationStateAPIBase
{
    public override Task<GetApplicationStateResponse> GetApplicationState(GetApplicationStateRequest request, ServerCallContext context)
    {
        lock (catalogue)
            return Task.FromResult(new GetApplicationStateResponse { CurrentState = catalogue.State.Clone() });
    }

    public override Task WaitForStateChange(WaitForStateChangeRequest request, IServerStreamWriter<WaitForStateChangeResponse> responseStream, ServerCallContext context) =>
        catalogue.StateChanges.ServeAsync(request, responseStream, context);
}

internal sealed class PackagesApi(CosmosCatalogue catalogue) : PackagesAPI.PackagesAPIBase
{
    public override Task<FindPackagesResponse> FindPackages(FindPackagesRequest request, ServerCallContext context)
    {
        List<Package> matching;
        lock (catalogue)
            matching = catalogue.Packages.Where(package => Matches(request.Filter?.Expression, package)).ToList();

        Func<Package, object> key = request.Order?.OrderBy switch
        {
            FindPackagesOrderCriteria.Types.OrderBy.Revision => package => package.Details.CurrentRevision.Number,
            FindPackagesOrderCriteria.Types.OrderBy.Name => package => package.Details.Name,
            _ => _ => 0
        };
        var ordered = request.Order?.Direction == FindPackagesOrderCriteria.Types.OrderDirection.Descending
            ? matching.OrderByDescending(key)
            : matching.OrderBy(key);

        var limit = request.Limit ?? new FindPackagesLimitCriteria();
        var items = limit.Items == 0 ? catalogue.PageSize : Math.Min(limit.Items, catalogue.PageSize);
        var response = new FindPackagesResponse
        {
            TotalCount = (uint)catalogue.Packages.Count,
            MatchingCount = (uint)matching.Count,
            Filter = request.Filter,
            Order = request.Order,
            Limit = limit
        };
        response.Packages.AddRange(ordered.Skip((int)limit.Offset).Take((int)items).Select(package => package.Clone()));
        return Task.FromResult(response);
    }

    public override Task<FindPackageByIdResponse> FindPackageById(FindPackageByIdRequest request, ServerCallContext context) =>
        Task.FromResult(new FindPackageByIdResponse { Package = catalogue.Find(request.Id, request.RevisionNumber).Clone() });

    public override Task<FindPackageInfoResponse> FindPackageInfo(FindPackageInfoRequest request, ServerCallContext context)
    {
        var response = new FindPackageInfoResponse { Type = request.Type };
        lock (catalogue)
        {
            if (request.Type == PackageInfo.Attributes && catalogue.Attributes.TryGetValue(request.Id, out var attributes))
                response.AttributesInfo = new AttributesInfo { Attributes = attributes };
            else if (request.Type == PackageInfo.LowPolyOutline && catalogue.Outlines.TryGetValue(request.Id, out var outline))
                response.LowPolyOutlineInfo = new LowPolyOutlineInfo { Outline = outline };
            else
                throw new RpcException(new Status(StatusCode.NotFound, $"No {request.Type} info for package '{request.Id}'."));
        }
        return Task.FromResult(response);
    }

    public override Task<FindAllRepresentationsResponse> FindAllRepresentations(FindAllRepresentationsRequest request, ServerCallContext context)
    {
        catalogue.Find(request.PackageId, request.RevisionNumber);
        var response = new FindAllRepresentationsResponse();
        lock (catalogue)
            response.Representations.AddRange(catalogue.Representations.Where(representation => representation.PackageId == request.PackageId));
        return Task.FromResult(response);
    }

    public override Task<DownloadPackageResponse> DownloadPackage(DownloadPackageRequest request, ServerCallContext context)
    {
        catalogue.Find(request.Id, request.RevisionNumber);
        catalogue.SetAvailability(request.Id, AvailabilityStatus.ReadyToImport);
        return Task.FromResult(new DownloadPackageResponse { Package = catalogue.Find(request.Id, request.RevisionNumber).Clone() });
    }

    public override Task<DeletePackagesResponse> DeletePackages(DeletePackagesRequest request, ServerCallContext context)
    {
        var response = new DeletePackagesResponse { Status = DeletePackagesResponse.Types.Status.Ok };
        foreach (var package in request.Packages)
        {
            catalogue.SetAvailability(package.PackageId, AvailabilityStatus.ReadyToDownload);
            response.DeletedPackages.Add(package.PackageId);
        }
        return Task.FromResult(response);
    }

    public override Task<DeletePackageResponse> DeletePackage(DeletePackageRequest request, ServerCallContext context)
    {
        catalogue.SetAvailability(request.PackageId, AvailabilityStatus.ReadyToDownload);
        return Task.FromResult(new DeletePackageResponse { Status = DeletePackageResponse.Types.Status.Ok });
    }

    public override Task WaitForAvailabilityStatusChange(WaitForAvailabilityStatusChangeRequest request, IServerStreamWriter<WaitForAvailabilityStatusChangeResponse> responseStream, ServerCallContext context) =>
        catalogue.StatusChanges.ServeAsync(request, responseStream, context);

    private static bool Matches(Expression? expression, Package package)
    {
        if (expression is null || expression.Conditions.Count + expression.Expressions.Count == 0)
            return true;
        var results = expression.Conditions.Select(condition => Matches(condition, package))
            .Concat(expression.Expressions.Select(inner => Matches(inner, package)));
        return expression.Operator == Expression.Types.LogicalOperator.Or ? results.Any(result => result) : results.All(result => result);
    }

    private static bool Matches(Condition condition, Package package)
    {
        var equal = condition.ValueCase switch
        {
            Condition.ValueOneofCase.Id => package.Identification.Id == condition.Id,
            Condition.ValueOneofCase.Name => package.Details.Name == condition.Name,
            _ => false
        };
        return condition.Operator == Condition.Types.ComparisonOperator.NotEqual ? !equal : equal;
    }
}

internal sealed class PathApi(CosmosCatalogue catalogue) : PathAPI.PathAPIBase
{
    public override Task<ResolveFilePathsResponse> ResolveFilePaths(ResolveFilePathsRequest request, ServerCallContext context)
    {
        catalogue.Find(request.PackageId, request.RevisionNumber);
        var response = new ResolveFilePathsResponse();
        response.Paths.AddRange(request.Tokens.Select(token =>
            new ResolvedFilePath { Absolute = Path.GetFullPath(Path.Combine(catalogue.FileRoot, request.PackageId, token)) }));
        return Task.FromResult(response);
    }
}

internal sealed class SelectionApi(CosmosCatalogue catalogue) : SelectionAPI.SelectionAPIBase
{
    public override Task<SelectResponse> Select(SelectRequest request, ServerCallContext context)
    {
        Change(request.ImporterId, request.ClientId, state =>
        {
            state.Packages.Clear();
            state.Packages.AddRange(request.Packages.Select(package => new PackageSelectionInfo { Package = package }));
        });
        return Task.FromResult(new SelectResponse());
    }

    public override Task<EnableSelectionResponse> EnableSelection(EnableSelectionRequest request, ServerCallContext context)
    {
        Change(request.ImporterId, request.ClientId, state => state.IsActive = true);
        return Task.FromResult(new EnableSelectionResponse());
    }

    public override Task<DisableSelectionResponse> DisableSelection(DisableSelectionRequest request, ServerCallContext context)
    {
        Change(request.ImporterId, request.ClientId, state => state.IsActive = false);
        return Task.FromResult(new DisableSelectionResponse());
    }

    public override Task<GetStateResponse> GetState(GetStateRequest request, ServerCallContext context)
    {
        lock (catalogue)
            return Task.FromResult(State(request.ImporterId).Clone());
    }

    public override Task WaitForSelectionUpdates(WaitForSelectionUpdatesRequest request, IServerStreamWriter<WaitForSelectionUpdatesResponse> responseStream, ServerCallContext context) =>
        catalogue.SelectionUpdates.ServeAsync(request, responseStream, context);

    /// <summary>The selection of one importer. A call without an importer id fails (as an unhandled error).</summary>
    private GetStateResponse State(string importerId)
    {
        if (string.IsNullOrEmpty(importerId))
            throw new InvalidOperationException("The selection belongs to an importer, and no importer id was given.");
        if (!catalogue.Selections.TryGetValue(importerId, out var state))
            catalogue.Selections[importerId] = state = new GetStateResponse();
        return state;
    }

    private void Change(string importerId, string clientId, Action<GetStateResponse> change)
    {
        lock (catalogue)
        {
            var state = State(importerId);
            change(state);
            var update = new WaitForSelectionUpdatesResponse { IsActive = state.IsActive, Packages = { state.Packages.Select(package => package.Clone()) } };
            catalogue.SelectionUpdates.Publish(request => request.ImporterId == importerId && request.ClientId == clientId ? update : null);
        }
    }
}

internal sealed class ImportApi(CosmosCatalogue catalogue) : ImportAPI.ImportAPIBase
{
    public override Task WaitForImport(WaitForImportRequest request, IServerStreamWriter<WaitForImportResponse> responseStream, ServerCallContext context) =>
        catalogue.Imports.ServeAsync(request, responseStream, context);
}
