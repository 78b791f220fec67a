// Stand-in for the locally installed Cloud Client helper that 017 starts as
// `<executable> webview --json --collaborationOnly`. It serves ocs.v1.OneClickSubmitAPI over h2c on a
// loopback port, prints the startup JSON line, answers only calls carrying its session id, and
// exits on Terminate (and after it streamed a ccloud exit event). A test steers it through files in
// `~/cloud-helper/`: `events` lists the CloudEventResponse fields to stream (one a line), `fail`
// the rpcs to refuse as unavailable; the helper writes `calls`: "Started <pid>", then one line
// "<rpc> <request JSON>" per call it is told.
using System.Text.Json;
using Google.Protobuf;
using Grpc.Core;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Mivenix.V1;

namespace LocalServices.CloudClient;

public static class CloudClientHelper
{
    public static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "cloud-helper");

    public static async Task<int> RunAsync()
    {
        var builder = WebApplication.CreateSlimBuilder();
        // Standard output carries the startup line first; the host logs nothing there.
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(kestrel => kestrel.Listen(System.Net.IPAddress.Loopback, 0, listen => listen.Protocols = HttpProtocols.Http2));
        builder.Services.AddGrpc();
        builder.Services.AddSingleton(new HelperSession(Guid.NewGuid().ToString("N")));
        var app = builder.Build();
        app.MapGrpcService<OneClickSubmitService>();
        await app.StartAsync();

        var session = app.Services.GetRequiredService<HelperSession>();
        session.Address = new Uri(app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First()).Authority;
        Directory.CreateDirectory(Folder);
        File.AppendAllText(Path.Combine(Folder, "calls"), $"Started {Environment.ProcessId}\n");
        Console.WriteLine(JsonSerializer.Serialize(new Dictionary<string, string>
        {
            ["grpc_address"] = session.Address,
            ["message"] = "Cloud Client is ready",
            ["session_id"] = session.Id,
            ["type"] = "startup"
        }));

        await app.WaitForShutdownAsync();
        return 0;
    }
}

internal sealed class HelperSession(string id)
{
    public string Id { get; } = id;

    public string Address { get; set; } = "";
}

internal sealed class OneClickSubmitService(HelperSession session, IHostApplicationLifetime lifetime) : OneClickSubmitAPI.OneClickSubmitAPIBase
{
    private static readonly object _callsLock = new();

    public override Task<DiscoverWebViewResponse> DiscoverWebView(DiscoverWebViewRequest request, ServerCallContext context)
    {
        Record(context, request);
        return Task.FromResult(new DiscoverWebViewResponse { Address = $"http://{session.Address}/webview/{session.Id}" });
    }

    public override async Task CloudEvent(CloudEventRequest request, IServerStreamWriter<CloudEventResponse> responseStream, ServerCallContext context)
    {
        Record(context, request);
        var events = Path.Combine(CloudClientHelper.Folder, "events");
        foreach (var name in File.Exists(events) ? File.ReadAllLines(events) : [])
        {
            var field = CloudEventResponse.Descriptor.FindFieldByName(name.Trim());
            var response = new CloudEventResponse();
            field.Accessor.SetValue(response, field.MessageType.Parser.ParseFrom(ByteString.Empty));
            await responseStream.WriteAsync(response);
            if (response.DataCase == CloudEventResponse.DataOneofCase.CcloudExitResponse)
                lifetime.StopApplication();
        }
    }

    public override Task<ExportReadyResponse> ExportReady(ExportReadyRequest request, ServerCallContext context) =>
        Answer(context, request, new ExportReadyResponse());

    public override Task<UpdateSettingsResponse> UpdateSettings(UpdateSettingsRequest request, ServerCallContext context) =>
        Answer(context, request, new UpdateSettingsResponse());

    public override Task<SetProgressResponse> SetProgress(SetProgressRequest request, ServerCallContext context) =>
        Answer(context, request, new SetProgressResponse());

    public override Task<CancelUploadResponse> CancelUpload(CancelUploadRequest request, ServerCallContext context) =>
        Answer(context, request, new CancelUploadResponse());

    public override Task<ReportExportErrorResponse> ReportExportError(ReportExportErrorRequest request, ServerCallContext context) =>
        Answer(context, request, new ReportExportErrorResponse());

    public override Task<TerminateResponse> Terminate(TerminateRequest request, ServerCallContext context)
    {
        Record(context, request);
        // The host finishes the answer before it stops.
        lifetime.StopApplication();
        return Task.FromResult(new TerminateResponse());
    }

    private Task<T> Answer<T>(ServerCallContext context, IMessage request, T response)
    {
        Record(context, request);
        return Task.FromResult(response);
    }

    /// <summary>
    /// Refuses a call from another session or one a test listed in `fail`, else writes it to `calls`.
    /// </summary>
    private void Record(ServerCallContext context, IMessage request)
    {
        var rpc = context.Method[(context.Method.LastIndexOf('/') + 1)..];
        if (context.RequestHeaders.GetValue("session_id") != session.Id)
            throw new RpcException(new Status(StatusCode.Unauthenticated, "Unknown session."));
        var fail = Path.Combine(CloudClientHelper.Folder, "fail");
        if (File.Exists(fail) && File.ReadAllLines(fail).Contains(rpc))
            throw new RpcException(new Status(StatusCode.Unavailable, $"{rpc} is not available."));
        lock (_callsLock)
            File.AppendAllText(Path.Combine(CloudClientHelper.Folder, "calls"), $"{rpc} {JsonFormatter.Default.Format(request)}\n");
    }
}
