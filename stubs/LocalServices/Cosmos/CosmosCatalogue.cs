// Stand-in for the local content service (see CosmosService.cs): the packages, files and state it serves, and the
// events it pushes to the open streams.
using System.Threading.Channels;
using Content.V1Beta2;
using Grpc.Core;

namespace LocalServices.Cosmos;

public sealed class CosmosCatalogue
{
    public static readonly string DefaultFolder = Path.Combine(Path.GetTempPath(), "eltador-cosmos-packages");

    public CosmosCatalogue(string fileRoot)
    {
        FileRoot = Path.GetFullPath(fileRoot);
        State = new ApplicationState
        {
            RunningStateInfo = new RunningStateInfo { RunningState = RunningStateInfo.Types.RunningState.Running },
            VersionInfo = new Content.V1Beta2.VersionInfo { CurrentVersion = "1.0.0" },
            ConfigurationInfo = new ConfigurationInfo { WorkingDirectory = FileRoot, TlsPort = CosmosService.Port.ToString() },
            ConnectionInfo = new Content.V1Beta2.ConnectionInfo(),
            ApiInfo = new ApiInfo { Version = "v1beta2" },
            UserAuthState = new UserAuthState { User = new UserAuthState.Types.User { Anonymous = true } }
        };
    }

    /// <summary>Folder of the package files: one folder per package id.</summary>
    public string FileRoot { get; }

    public ApplicationState State { get; }

    /// <summary>One entry per package revision.</summary>
    public List<Package> Packages { get; } = [];

    /// <summary>Attributes (a JSON array) and low-poly outlines, by package id.</summary>
    public Dictionary<string, string> Attributes { get; } = [];
    public Dictionary<string, string> Outlines { get; } = [];

    public List<Representation> Representations { get; } = [];

    /// <summary>The most packages one FindPackages page returns.</summary>
    public uint PageSize { get; set; } = 100;

    internal Dictionary<string, GetStateResponse> Selections { get; } = [];
    internal Streams<WaitForStateChangeRequest, WaitForStateChangeResponse> StateChanges { get; } = new();
    internal Streams<WaitForAvailabilityStatusChangeRequest, WaitForAvailabilityStatusChangeResponse> StatusChanges { get; } = new();
    internal Streams<WaitForImportRequest, WaitForImportResponse> Imports { get; } = new();
    internal Streams<WaitForSelectionUpdatesRequest, WaitForSelectionUpdatesResponse> SelectionUpdates { get; } = new();

    /// <summary>Serves each folder under <paramref name="folder"/> as revision 1 of a package named after it.</summary>
    public static CosmosCatalogue FromFolder(string folder)
    {
        var catalogue = new CosmosCatalogue(folder);
        if (Directory.Exists(folder))
            foreach (var package in Directory.GetDirectories(folder))
                catalogue.AddPackage(Path.GetFileName(package), 1, Path.GetFileName(package));
        return catalogue;
    }

    public Package AddPackage(string id, uint revisionNumber, string name)
    {
        var package = new Package
        {
            Visibility = Package.Types.PackageVisibilityStatus.Visible,
            Availability = Package.Types.PackageAvailabilityStatus.ReadyToDownload,
            Identification = new Package.Types.PackageIdentification { Id = id },
            Details = new Package.Types.PackageDetails { Name = name, CurrentRevision = new Revision { Number = revisionNumber } }
        };
        lock (this)
            Packages.Add(package);
        return package;
    }

    /// <summary>Tells the state-change streams that the state changed.</summary>
    public void ChangeState(ApplicationStateChange change)
    {
        lock (this)
            StateChanges.Publish(_ => new WaitForStateChangeResponse { ChangedState = change, CurrentState = State.Clone() });
    }

    /// <summary>Asks the importer with this id to import a package, as the service's own window does.</summary>
    public void RequestImport(string importerId, string packageId, uint revisionNumber, string variantId, ImportOptions.Types.Option option) =>
        Imports.Publish(request => request.Importer.ImporterId != importerId ? null : new WaitForImportResponse
        {
            Importer = request.Importer,
            Options = new ImportOptions { Options = { option } },
            PackageId = packageId,
            RevisionNumber = revisionNumber,
            VariantId = variantId
        });

    /// <summary>The given revision of a package, or its latest for 0; NotFound when there is none.</summary>
    internal Package Find(string id, uint revisionNumber)
    {
        lock (this)
            return Packages.Where(package => package.Identification.Id == id &&
                                             (revisionNumber == 0 || package.Details.CurrentRevision.Number == revisionNumber))
                       .MaxBy(package => package.Details.CurrentRevision.Number)
                   ?? throw new RpcException(new Status(StatusCode.NotFound, $"Package '{id}' not found."));
    }

    internal void SetAvailability(string id, Package.Types.PackageAvailabilityStatus status)
    {
        lock (this)
            foreach (var package in Packages.Where(package => package.Identification.Id == id))
            {
                package.Availability = status;
                var change = new WaitForAvailabilityStatusChangeResponse
                {
                    PackageId = id,
                    RevisionNumber = package.Details.CurrentRevision.Number,
                    Status = status
                };
                StatusChanges.Publish(_ => change);
            }
    }
}

/// <summary>
/// The open server streams of one kind. Each stays open until its call is cancelled or the service stops.
/// </summary>
internal sealed class Streams<TRequest, TResponse> where TResponse : class
{
    private readonly List<(TRequest Request, Channel<TResponse> Channel)> _open = [];

    /// <summary>Sends each open stream the response made for its request, if any.</summary>
    public void Publish(Func<TRequest, TResponse?> responseFor)
    {
        lock (_open)
            foreach (var (request, channel) in _open)
                if (responseFor(request) is { } response)
                    channel.Writer.TryWrite(response);
    }

    public async Task ServeAsync(TRequest request, IServerStreamWriter<TResponse> responseStream, ServerCallContext context)
    {
        var stopping = context.GetHttpContext().RequestServices.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping;
        using var cancellation = CancellationTokenSource.CreateLinkedTokenSource(context.CancellationToken, stopping);
        var entry = (request, Channel.CreateUnbounded<TResponse>());
        lock (_open)
            _open.Add(entry);
        try
        {
            await foreach (var response in entry.Item2.Reader.ReadAllAsync(cancellation.Token))
                await responseStream.WriteAsync(response, cancellation.Token);
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            lock (_open)
                _open.Remove(entry);
        }
    }
}
