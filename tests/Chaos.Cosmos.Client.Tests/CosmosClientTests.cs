/*
 * Tests the content-service gRPC client, resolved from the program container, against the local
 * CosmosService. CosmosServiceFixture runs that service on a fixed port with a catalogue of chair
 * revisions 1 and 2, lamp, table and sofa, served two per page. xUnit creates a new class instance
 * for each test, so each test builds and disposes its own container while the service and
 * catalogue stay shared. Listener tests follow one pattern: subscribe, start listening, then let
 * RaiseAsync repeat the triggering action until the first event completes a TaskCompletionSource.
 */
using Autofac;
using Content.V1Beta2;
using Eltador.App;
using System.Net;
using Grpc.Core;
using Xunit;
using AvailabilityStatus = Content.V1Beta2.Package.Types.PackageAvailabilityStatus;

namespace Chaos.Cosmos.Client.Tests;

/// <summary>
/// Sharing this collection with CosmosServiceAbsentTests keeps the two classes from ever running at
/// the same time on the service's port.
/// </summary>
[Collection("Cosmos service")]
public class CosmosClientTests(CosmosServiceFixture fixture) : IClassFixture<CosmosServiceFixture>, IDisposable
{
    /// <summary>
    /// This is the upper bound for every polling loop and event wait in the class.
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// ImporterId "importer" is the importer that the import test targets in the catalogue. The
    /// other values only describe the caller.
    /// </summary>
    private static readonly CosmosClientContext Context = new()
    {
        ImporterId = "importer", ClientId = "client", HostName = "Host", HostVersion = "1", PluginName = "Plugin",
        PluginVersion = "2", LanguageCode = "en"
    };

    /// <summary>
    /// A new container for each test, released again by Dispose.
    /// </summary>
    private readonly IContainer _container = Program.BuildContainer();

    private ICosmosClient Client => _container.Resolve<ICosmosClient>();

    public void Dispose() => _container.Dispose();

    /// <summary>
    /// Repeats the action until the event arrives: a listener's stream opens a moment after StartListening.
    /// </summary>
    private static async Task<T> RaiseAsync<T>(TaskCompletionSource<T> received, Func<Task> action)
    {
        // The loop runs the action, then waits up to 100 ms for the event. If the event arrives
        // after the third try, the loop ends after about 300 ms. The action may therefore run
        // several times.
        var until = DateTime.UtcNow + Timeout;
        while (!received.Task.IsCompleted && DateTime.UtcNow < until)
        {
            await action();
            await Task.WhenAny(received.Task, Task.Delay(100));
        }
        // If the event never arrived, WaitAsync with a zero timeout throws TimeoutException at
        // once rather than waiting any longer.
        return await received.Task.WaitAsync(TimeSpan.Zero);
    }

    [Fact]
    public async Task Start_up_logs_the_application_state_between_the_markers()
    {
        var output = new StringWriter();
        var console = Console.Out;
        // The writer is synchronized because startup logging may write from another thread while
        // the test reads the captured text.
        Console.SetOut(TextWriter.Synchronized(output));
        try
        {
            // Building the container starts the logging. The loop polls every 50 ms until the end
            // marker appears or the timeout passes.
            using var container = Program.BuildContainer();
            var until = DateTime.UtcNow + Timeout;
            while (!output.ToString().Contains("- End Diagnostic Log -") && DateTime.UtcNow < until)
                await Task.Delay(50);
        }
        finally
        {
            // The original console is restored even if building or waiting throws, so later tests
            // write to the real output.
            Console.SetOut(console);
        }
        // Between the two markers there must be a JSON object whose RunningState is "Running".
        Assert.Matches("""- Begin Diagnostic Log -\s+\{[\s\S]*"RunningState": "Running"[\s\S]*\}\s+- End Diagnostic Log -""", output.ToString());
    }

    [Fact]
    public async Task The_application_state_is_read()
    {
        var state = await Client.GetApplicationStateAsync();

        Assert.Equal("1.0.0", state.VersionInfo.CurrentVersion);
        Assert.True(state.UserAuthState.User.Anonymous);
    }

    [Fact]
    public async Task Packages_are_got_by_id_and_revision_and_found_over_several_pages()
    {
        // Revision 0 returns revision 2, the latest one added, while revision 1 returns exactly
        // that revision.
        Assert.Equal(2u, (await Client.GetPackageAsync("chair", 0, "en")).Details.CurrentRevision.Number);
        Assert.Equal(1u, (await Client.GetPackageAsync("chair", 1, "en")).Details.CurrentRevision.Number);
        Assert.Equal(2u, (await Client.FindPackageAsync("chair", "en"))!.Details.CurrentRevision.Number);
        // An unknown id gives null here instead of an exception.
        Assert.Null(await Client.FindPackageAsync("missing", "en"));

        // Three ids with a page size of 2 need two pages. The result is sorted before comparing
        // because its order is not asserted.
        var found = await Client.FindPackagesAsync(["lamp", "table", "sofa"], "en");

        Assert.Equal(["lamp", "sofa", "table"], found.Select(package => package.Identification.Id).Order());
    }

    [Fact]
    public async Task Attributes_and_outline_are_read_and_a_missing_one_is_not_found()
    {
        // The catalogue stores the attributes as a JSON array string, and the client returns them
        // as a list in the same order.
        Assert.Equal(["wood", "indoor"], await Client.GetAttributesAsync("chair"));
        Assert.Equal("M 0 0 L 1 0 L 1 1 Z", (await Client.GetOutlineAsync("chair")).Outline);

        // Lamp has no attributes entry, so the call throws an RpcException with NotFound rather
        // than returning an empty list.
        var error = await Assert.ThrowsAsync<RpcException>(() => Client.GetAttributesAsync("lamp"));
        Assert.Equal(StatusCode.NotFound, error.StatusCode);
    }

    [Fact]
    public async Task Representations_are_listed()
    {
        var representations = await Client.GetRepresentationsAsync("chair", 2);

        // The representations come back in the order the catalogue added them.
        Assert.Equal(["High", "Low"], representations.Select(representation => representation.Name));
    }

    [Fact]
    public async Task Packages_are_downloaded_and_deleted()
    {
        // Downloading makes the package ReadyToImport, and deleting returns it to ReadyToDownload.
        // The second half repeats this with the single-package delete.
        Assert.Equal(AvailabilityStatus.ReadyToImport, (await Client.DownloadPackageAsync("sofa", 0, "en")).Availability);
        await Client.DeletePackagesAsync(["sofa"]);
        Assert.Equal(AvailabilityStatus.ReadyToDownload, (await Client.GetPackageAsync("sofa", 0, "en")).Availability);

        await Client.DownloadPackageAsync("sofa", 0, "en");
        await Client.DeletePackageAsync("sofa");
        Assert.Equal(AvailabilityStatus.ReadyToDownload, (await Client.GetPackageAsync("sofa", 0, "en")).Availability);
    }

    [Fact]
    public async Task File_path_tokens_are_resolved_in_order()
    {
        var model = Path.Combine(fixture.FileRoot, "chair", "model.bin");
        var texture = Path.Combine(fixture.FileRoot, "chair", "textures", "wood.png");

        // Each token is resolved to a path under the fixture's FileRoot, in the order given. A
        // token with a slash maps to nested folders.
        Assert.Equal([model, texture], await Client.ResolveFilePathsAsync("chair", 2, ["model.bin", "textures/wood.png"]));
        Assert.Equal(model, await Client.ResolveFilePathAsync("chair", 0, "model.bin"));
    }

    [Fact]
    public async Task A_package_file_is_downloaded_and_a_missing_one_fails()
    {
        // These are the four bytes the fixture wrote to chair/model.bin. A missing file fails as
        // an HttpRequestException with NotFound, not as an RpcException.
        Assert.Equal(fixture.ModelBytes, await Client.DownloadFileAsync("/chair/model.bin"));
        var missing = await Assert.ThrowsAsync<HttpRequestException>(() => Client.DownloadFileAsync("/chair/missing.bin"));
        Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
    }

    [Fact]
    public async Task The_application_state_listener_reports_availability_and_state_changes()
    {
        using var listener = Client.CreateApplicationStateListener();
        var available = new TaskCompletionSource<bool>();
        var changed = new TaskCompletionSource<CosmosApplicationStateChangeEventArgs>();
        // TrySetResult keeps only the first event, so repeated events from RaiseAsync do not
        // throw.
        listener.ClientAvailabilityChanged += (_, e) => available.TrySetResult(e.IsAvailable);
        listener.ApplicationStateChanged += (_, e) => changed.TrySetResult(e);
        listener.StartListening();

        // The listener must report the client as available before the state change is raised.
        Assert.True(await available.Task.WaitAsync(Timeout));
        var change = await RaiseAsync(changed, () =>
        {
            // The catalogue's state change is raised again on every RaiseAsync pass until the
            // listener sees one.
            fixture.Service.Catalogue.ChangeState(ApplicationStateChange.Online);
            return Task.CompletedTask;
        });
        Assert.Equal(ApplicationStateChange.Online, change.Change);
        Assert.Equal("1.0.0", change.State.VersionInfo.CurrentVersion);
    }

    [Fact]
    public async Task The_package_status_listener_reports_a_download()
    {
        using var listener = Client.CreatePackageStatusListener();
        var changed = new TaskCompletionSource<CosmosPackageStatusChangeEventArgs>();
        listener.PackageStatusChanged += (_, e) => changed.TrySetResult(e);
        listener.StartListening();

        // Table is at revision 1, so the download is reported as table, revision 1, ReadyToImport.
        var change = await RaiseAsync(changed, () => Client.DownloadPackageAsync("table", 0, "en"));

        Assert.Equal(("table", 1u, AvailabilityStatus.ReadyToImport), (change.PackageId, change.RevisionNumber, change.Status));
    }

    [Fact]
    public async Task The_import_listener_reports_an_import_request_for_its_importer()
    {
        // The listener subscribes for the Workplane and Surface placement modes. The request below
        // targets "importer", the ImporterId in Context, and its Surface option arrives as the
        // string "Surface".
        using var listener = Client.CreatePackageImportListener(Context, ["Workplane", "Surface"]);
        var requested = new TaskCompletionSource<CosmosPackageImportRequestEventArgs>();
        listener.PackageImportRequested += (_, e) => requested.TrySetResult(e);
        listener.StartListening();

        var request = await RaiseAsync(requested, () =>
        {
            fixture.Service.Catalogue.RequestImport("importer", "chair", 2, "oak", ImportOptions.Types.Option.Surface);
            return Task.CompletedTask;
        });

        Assert.Equal(("chair", 2u, "oak", "Surface"), (request.PackageId, request.RevisionNumber, request.VariantId, request.PlacementMode));
    }

    [Fact]
    public async Task The_selection_listener_reports_a_selection()
    {
        using var listener = Client.CreateSelectionListener(Context);
        var requested = new TaskCompletionSource<CosmosSelectionRequestEventArgs>();
        listener.SelectionRequested += (_, e) => requested.TrySetResult(e);
        listener.StartListening();

        // Selecting lamp through the client is what raises SelectionRequested on the listener.
        var selection = await RaiseAsync(requested, () => Client.SelectAsync(Context, [new PackageIdentifier { PackageId = "lamp", RevisionNumber = 1 }]));

        Assert.Equal("lamp", Assert.Single(selection.Packages).Package.PackageId);
    }

    [Fact]
    public async Task Selection_is_enabled_set_read_and_disabled()
    {
        // Selection is enabled before the select call, and the state then reports active with
        // chair as its only entry.
        await Client.EnableSelectionAsync(Context);
        await Client.SelectAsync(Context, [new PackageIdentifier { PackageId = "chair", RevisionNumber = 2 }]);

        var state = await Client.GetSelectionStateAsync(Context);
        Assert.True(state.IsActive);
        Assert.Equal("chair", Assert.Single(state.Selection).Package.PackageId);

        await Client.DisableSelectionAsync(Context);
        Assert.False((await Client.GetSelectionStateAsync(Context)).IsActive);
    }

    [Fact]
    public async Task A_selection_call_failing_as_unknown_gives_an_empty_response()
    {
        // A with-copy of Context whose ImporterId is empty, which the service fails with
        // StatusCode Unknown.
        var noImporter = Context with { ImporterId = "" };

        // Enable, disable and get-state absorb the Unknown failure without throwing, and get-state
        // then returns an inactive, empty state.
        await Client.EnableSelectionAsync(noImporter);
        await Client.DisableSelectionAsync(noImporter);
        var state = await Client.GetSelectionStateAsync(noImporter);

        Assert.False(state.IsActive);
        Assert.Empty(state.Selection);
        // SelectAsync, unlike the other three, passes the Unknown failure on as an RpcException.
        var error = await Assert.ThrowsAsync<RpcException>(() => Client.SelectAsync(noImporter, []));
        Assert.Equal(StatusCode.Unknown, error.StatusCode);
    }
}
