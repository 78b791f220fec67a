using System.Diagnostics;
using System.Reflection;
using Autofac;
using Chaos.CloudClient.Adapter.Client;
using Chaos.CloudClient.Adapter.Dto;
using Eltador.App;
using Grpc.Core;
using Xunit;

namespace Chaos.CloudClient.Tests;

/// <summary>
/// Runs the sessions against the helper stand-in (stubs/LocalServices in its webview mode), which
/// vcloud.json under a temporary HOME names. The tests share that HOME, so they stay in this class.
/// </summary>
public class CloudClientTests
{
    private static readonly string Home = Directory.CreateTempSubdirectory("eltador-home-").FullName;
    private static readonly string Helper = Path.Combine(Home, "cloud-helper");
    private static readonly string VCloud = Path.Combine(Home, ".Chaos", "Cloud", "client", "vcloud.json");

    static CloudClientTests()
    {
        // Before the client's options read the home folder.
        Environment.SetEnvironmentVariable("HOME", Home);
    }

    public CloudClientTests()
    {
        var executable = typeof(CloudClientTests).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "LocalServices").Value!;
        Directory.CreateDirectory(Path.GetDirectoryName(VCloud)!);
        File.WriteAllText(VCloud, $$"""{"executable": "{{Path.GetFullPath(executable)}}"}""");
        if (Directory.Exists(Helper))
            Directory.Delete(Helper, true);
        Directory.CreateDirectory(Helper);
    }

    private static ISceneUploadApiClientFactory Factory(IContainer container) => container.Resolve<ISceneUploadApiClientFactory>();

    private static int HelperProcessId() => int.Parse(File.ReadLines(Path.Combine(Helper, "calls")).First().Split(' ')[1]);

    private static bool HelperEnds(int pid) => SpinWait.SpinUntil(() =>
    {
        try
        {
            using var process = Process.GetProcessById(pid);
            return process.HasExited;
        }
        catch (ArgumentException)
        {
            return true;
        }
    }, TimeSpan.FromSeconds(10));

    [Fact]
    public async Task A_session_reports_to_the_helper_receives_its_events_and_terminates_it()
    {
        File.WriteAllLines(Path.Combine(Helper, "events"), ["start_export_response", "stop_response", "start_over_response", "warning_continue_response", "upload_finished"]);
        using var container = Program.BuildContainer();

        var client = await Factory(container).CreateAsync();
        Assert.Equal("127.0.0.1", client.WebViewUri.Host);
        Assert.StartsWith("/webview/", client.WebViewUri.AbsolutePath);
        await client.ReportSettingsAsync(new ReportSettingsRequest("Hall", "/exports"));
        await client.ReportProgressAsync(new ReportProgressRequest(40, "Exporting"));
        await client.ReportErrorAsync(new ReportErrorRequest("Missing texture", SceneErrorSeverity.Warning));
        await client.ReportExportReadyAsync(new ReportExportReadyRequest("/exports/hall.vrscene"));
        await client.CancelUploadAsync();
        var events = new List<EventType>();
        await foreach (var e in client.GetEvents())
            events.Add(e.Type);
        await client.DisposeAsync();

        Assert.Equal([EventType.Start, EventType.Stop, EventType.StartOver, EventType.ContinueAfterWarning, EventType.Finished], events);
        Assert.Equal(
        [
            "DiscoverWebView { }",
            "UpdateSettings { \"scenes\": [ { \"jobName\": \"Hall\" } ] }",
            "SetProgress { \"progress\": 40, \"message\": \"Exporting\" }",
            "ReportExportError { \"errors\": [ { \"level\": \"ERROR_LEVEL_WARNING\", \"message\": \"Missing texture\" } ] }",
            "ExportReady { \"export\": { \"filepath\": \"/exports/hall.vrscene\" } }",
            "CancelUpload { }",
            "CloudEvent { }",
            "Terminate { }"
        ], File.ReadLines(Path.Combine(Helper, "calls")).Skip(1));
        Assert.True(HelperEnds(HelperProcessId()));
    }

    [Fact]
    public async Task Without_vcloud_json_the_client_is_not_found()
    {
        File.Delete(VCloud);
        using var container = Program.BuildContainer();

        await Assert.ThrowsAsync<CloudClientNotFoundException>(() => Factory(container).CreateAsync());
    }

    [Fact]
    public async Task After_the_helper_exits_calls_fail_and_the_session_still_ends()
    {
        File.WriteAllLines(Path.Combine(Helper, "events"), ["ccloud_exit_response"]);
        using var container = Program.BuildContainer();
        var client = await Factory(container).CreateAsync();

        var events = new List<EventType>();
        await foreach (var e in client.GetEvents())
            events.Add(e.Type);
        Assert.Equal([EventType.Exit], events);
        Assert.True(HelperEnds(HelperProcessId()));

        await Assert.ThrowsAsync<RpcException>(() => client.ReportProgressAsync(new ReportProgressRequest(50)));
        await client.DisposeAsync();
    }

    [Fact]
    public async Task When_connecting_fails_the_started_helper_is_ended()
    {
        File.WriteAllLines(Path.Combine(Helper, "fail"), ["DiscoverWebView"]);
        using var container = Program.BuildContainer();

        var error = await Assert.ThrowsAsync<RpcException>(() => Factory(container).CreateAsync());
        Assert.Equal(StatusCode.Unavailable, error.StatusCode);
        Assert.True(HelperEnds(HelperProcessId()));
    }
}
