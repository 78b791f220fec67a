// Stand-in for the local sign-in service "ULA" (HTTP on this machine, routes under api/v1/). It writes its port
// file under the HOME it is given and is signed out until an account is signed in (SignIn, as a browser sign-in
// would); logout signs the active account out. Every request must carry a bearer token.
using System.Collections.Concurrent;
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace LocalServices.Ula;

public sealed class UlaService : IAsyncDisposable
{
    public sealed record Account(string Uuid, string Email, string FirstName, string LastName, string AccessToken);

    private readonly WebApplication _app;
    private readonly Lock _lock = new();
    private readonly List<Account> _accounts = new();
    private Account? _active;
    private JsonObject _lastEvent = new();
    private string? _backendError;

    /// <summary>
    /// What each request asked for: "METHOD path", its Authorization header and its body.
    /// </summary>
    public ConcurrentQueue<(string Request, string Authorization, string Body)> Received { get; } = new();

    public int Port { get; private set; }

    /// <summary>
    /// The port the program's run (Main) serves on, as the README's settings file names it.
    /// </summary>
    public const int DefaultPort = 30308;

    private UlaService(WebApplication app) => _app = app;

    /// <summary>
    /// Starts the service on loopback (port 0 picks a free one) and writes the port to
    /// HOME/.Chaos/UnifiedLogin/run/port.
    /// </summary>
    public static async Task<UlaService> StartAsync(string home, int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseKestrel(options => options.Listen(IPAddress.Loopback, port));
        var service = new UlaService(builder.Build());
        service.MapRoutes();
        await service._app.StartAsync();
        service.Port = new Uri(service._app.Urls.First()).Port;

        var runDirectory = Path.Combine(home, ".Chaos", "UnifiedLogin", "run");
        Directory.CreateDirectory(runDirectory);
        await File.WriteAllTextAsync(Path.Combine(runDirectory, "port"), service.Port.ToString());
        return service;
    }

    /// <summary>
    /// Signs the account in and makes it the active one, with a fresh access token.
    /// </summary>
    public Account SignIn(string uuid, string email, string firstName, string lastName)
    {
        var account = new Account(uuid, email, firstName, lastName, Convert.ToHexString(Guid.NewGuid().ToByteArray()));
        lock (_lock)
        {
            _accounts.RemoveAll(a => a.Email == email);
            _accounts.Add(account);
            _active = account;
            _lastEvent = Event("Login");
        }
        return account;
    }

    /// <summary>
    /// Makes the backend unreachable for the service (null: reachable), as its status then reports.
    /// </summary>
    public void SetBackendError(string? error)
    {
        lock (_lock)
            _backendError = error;
    }

    private static JsonObject Event(string name) => new() { ["event"] = name, ["time"] = DateTime.UtcNow };

    private static JsonObject Details(Account account, bool active) => new()
    {
        ["uuid"] = account.Uuid, ["email"] = account.Email, ["first_name"] = account.FirstName, ["last_name"] = account.LastName, ["active"] = active
    };

    private void MapRoutes()
    {
        _app.Use(async (context, next) =>
        {
            context.Request.EnableBuffering();
            var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
            context.Request.Body.Position = 0;
            var authorization = context.Request.Headers.Authorization.ToString();
            Received.Enqueue(($"{context.Request.Method} {context.Request.Path}", authorization, body));
            if (!authorization.StartsWith("Bearer ") || authorization.Length == "Bearer ".Length)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            await next(context);
        });

        var api = _app.MapGroup("/api/v1");
        api.MapGet("/accounts", () =>
        {
            lock (_lock)
                return Results.Json(new JsonObject { ["accounts"] = new JsonArray(_accounts.Select(a => (JsonNode)Details(a, a == _active)).ToArray()) });
        });
        api.MapGet("/active_account", () =>
        {
            lock (_lock)
            {
                if (_backendError is not null)
                    return Results.StatusCode(StatusCodes.Status502BadGateway);
                if (_active is null)
                    return Results.NotFound();
                return Results.Json(new JsonObject
                {
                    ["access_token"] = _active.AccessToken,
                    ["access_token_expiry"] = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds(),
                    ["account_details"] = Details(_active, true)
                });
            }
        });
        api.MapGet("/last_event", () =>
        {
            lock (_lock)
                return Results.Json(_lastEvent.DeepClone());
        });
        // Signing in needs the browser; the request is recorded (Received) and the account stays as it is.
        api.MapPost("/login", () => Results.Ok());
        api.MapPost("/register", async (HttpRequest request) =>
            (await JsonNode.ParseAsync(request.Body))?["address"] is null ? Results.BadRequest() : Results.Ok());
        api.MapPost("/logout", () =>
        {
            lock (_lock)
            {
                if (_active is not null)
                    _lastEvent = Event("Logout");
                _active = null;
            }
            return Results.Ok();
        });
        api.MapPost("/logout_url", () =>
            Results.Json(new JsonObject { ["url"] = $"http://127.0.0.1:{Port}/api/v1/logout" }));
        api.MapPost("/switch_account", async (HttpRequest request) =>
        {
            var email = (string?)(await JsonNode.ParseAsync(request.Body))?["account_email"];
            lock (_lock)
            {
                var account = _accounts.FirstOrDefault(a => a.Email == email);
                if (account is null)
                    return Results.NotFound();
                _active = account;
                _lastEvent = Event("Login");
                return Results.Ok();
            }
        });
        api.MapGet("/status", () =>
        {
            lock (_lock)
                return Results.Json(new JsonObject
                {
                    ["backend"] = new JsonObject { ["oidc"] = new JsonObject { ["healthy"] = _backendError is null, ["error"] = _backendError } },
                    ["local"] = new JsonObject
                    {
                        ["active_user"] = _active?.Email,
                        ["current_os_user"] = $"{Environment.UserDomainName}\\{Environment.UserName}",
                        ["proxy"] = new JsonObject { ["in_use"] = false }
                    }
                });
        });
        api.MapGet("/version", () =>
        {
            var version = typeof(UlaService).Assembly.GetName().Version!;
            return Results.Json(new JsonObject { ["major"] = $"{version.Major}", ["minor"] = $"{version.Minor}", ["patch"] = $"{version.Build}", ["pre_release"] = "" });
        });
    }

    public async ValueTask DisposeAsync()
    {
        await _app.StopAsync();
        await _app.DisposeAsync();
    }
}
