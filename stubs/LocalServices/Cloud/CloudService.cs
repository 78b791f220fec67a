// Stand-in for the cloud REST services that 006 and 015 call: the collaboration service (account panoramas with
// their two-step upload and image download, web standalones) and the integrations file with the AI limits. It serves
// them on loopback under each endpoint's own path; the ULA backend URL (~/.Chaos/UnifiedLogin/config.json) pointing at
// it sends the program's cloud calls here. What is uploaded stays in memory, so later calls return it. Web standalones
// are published on the web, not by the program: PublishWebStandalone adds one.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace LocalServices.Cloud;

public sealed class CloudService : IAsyncDisposable
{
    /// <summary>
    /// The port the program's run (Main) serves on.
    /// </summary>
    public const int DefaultPort = 30307;

    private const string Collaboration = "/collaboration/api/eltador/v4.1";

    private readonly WebApplication _app;
    private readonly Lock _lock = new();
    private readonly Dictionary<Guid, byte[]?> _images = new();
    private readonly List<JsonObject> _panoramas = new();
    private readonly List<JsonObject> _webStandalones = new();

    /// <summary>
    /// What each request asked for: "METHOD path" and its Authorization header.
    /// </summary>
    public ConcurrentQueue<(string Request, string Authorization)> Received { get; } = new();

    /// <summary>
    /// The image resolutions the enhancer accepts, as the limits file gives them.
    /// </summary>
    public (int Min, int Max) AiLimits { get; set; } = (512, 4096);

    public int Port { get; private set; }

    private string BaseUrl => $"http://127.0.0.1:{Port}";

    private CloudService(WebApplication app) => _app = app;

    /// <summary>
    /// Starts the service on loopback (port 0 picks a free one).
    /// </summary>
    public static async Task<CloudService> StartAsync(int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, port));
        var service = new CloudService(builder.Build());
        service.MapRoutes();
        await service._app.StartAsync();
        service.Port = new Uri(service._app.Urls.First()).Port;
        return service;
    }

    /// <summary>
    /// Publishes a web standalone of the given team and folder, as the web would.
    /// </summary>
    public JsonObject PublishWebStandalone(string title, string teamName, string folderName)
    {
        var guid = Guid.NewGuid();
        var standalone = new JsonObject
        {
            ["teamUuid"] = $"{Guid.NewGuid()}", ["folderUuid"] = $"{Guid.NewGuid()}", ["webstandaloneUuid"] = $"{Guid.NewGuid()}",
            ["viewLink"] = $"{BaseUrl}/view/{guid}", ["guid"] = guid, ["url"] = $"{BaseUrl}/webstandalone/{guid}", ["title"] = title,
            ["teamName"] = teamName, ["folderName"] = folderName, ["userUuid"] = $"{Guid.NewGuid()}", ["createdAt"] = DateTime.UtcNow
        };
        lock (_lock)
            _webStandalones.Add(standalone);
        return standalone;
    }

    private void MapRoutes()
    {
        _app.Use(async (context, next) =>
        {
            Received.Enqueue(($"{context.Request.Method} {context.Request.Path}", context.Request.Headers.Authorization.ToString()));
            await next(context);
        });

        var collaboration = _app.MapGroup(Collaboration);
        collaboration.MapGet("/account-panorama", () =>
        {
            lock (_lock)
                return Results.Json(new JsonArray(_panoramas.Select(p => p.DeepClone()).ToArray()));
        });
        collaboration.MapGet("/account-panorama/{guid:guid}", (Guid guid) =>
        {
            lock (_lock)
            {
                var panorama = _panoramas.FirstOrDefault(p => (Guid?)p["guid"] == guid);
                return panorama is null ? Results.NotFound() : Results.Json(panorama.DeepClone());
            }
        });
        collaboration.MapGet("/account-panorama/request-upload", () =>
        {
            var guid = Guid.NewGuid();
            lock (_lock)
                _images.Add(guid, null);
            return Results.Json(new JsonObject { ["guid"] = guid, ["imageUploadUrl"] = $"{BaseUrl}/uploads/{guid}" });
        });
        _app.MapPost("/uploads/{guid:guid}", async (Guid guid, HttpRequest request) =>
        {
            if (!request.HasFormContentType || (await request.ReadFormAsync()).Files.GetFile("panorama") is not { } file)
                return Results.BadRequest();
            using var image = new MemoryStream();
            await file.CopyToAsync(image);
            lock (_lock)
            {
                if (!_images.ContainsKey(guid))
                    return Results.NotFound();
                _images[guid] = image.ToArray();
            }
            return Results.Ok();
        });
        // The metadata comes as JSON (another media type is refused); it names the guid whose image was uploaded.
        collaboration.MapPost("/account-panorama/finish-upload", (JsonObject metadata) =>
        {
            var guid = (Guid?)metadata["guid"];
            lock (_lock)
            {
                if (guid is null || !_images.TryGetValue(guid.Value, out var image) || image is null || _panoramas.Any(p => (Guid?)p["guid"] == guid))
                    return Results.BadRequest();
                var panorama = (JsonObject)metadata.DeepClone();
                panorama["legacyGuid"] = guid;
                panorama["viewLink"] = $"{BaseUrl}/view/{guid}";
                panorama["imageDownloadUrl"] = $"{BaseUrl}/images/{guid}";
                // Thumbnails are not made: the thumbnail is the image itself.
                panorama["thumbnailDownloadUrl"] = $"{BaseUrl}/images/{guid}";
                panorama["isDeleted"] = false;
                panorama["isProcessing"] = false;
                panorama["viewCount"] = 0;
                _panoramas.Add(panorama);
                return Results.Json(panorama.DeepClone());
            }
        });
        _app.MapGet("/images/{guid:guid}", (Guid guid) =>
        {
            lock (_lock)
                return _images.TryGetValue(guid, out var image) && image is not null ? Results.Bytes(image, "image/png") : Results.NotFound();
        });
        collaboration.MapGet("/webstandalone", () =>
        {
            lock (_lock)
                return Results.Json(new JsonArray(_webStandalones.Select(s => s.DeepClone()).ToArray()));
        });

        _app.MapGet("/integrations/eltador/ai-limits.json", () => Results.Json(new JsonObject
        {
            ["enhancer"] = new JsonObject { ["minImageResolution"] = AiLimits.Min, ["maxImageResolution"] = AiLimits.Max }
        }));
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
    }
}
