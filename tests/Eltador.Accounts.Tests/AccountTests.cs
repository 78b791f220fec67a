/*
 * Tests the account parts against a local ULA service under a temporary HOME. The cases cover an
 * unreachable service, signed-out and signed-in states, a backend failure, the short-lived ULA
 * token, the host authentication adapters, every route of the raw ULA client, and the settings
 * file that selects the cloud environment. xUnit creates a new instance per test: InitializeAsync
 * deletes any settings file and starts a fresh service, and each test then builds its own
 * container. Parallel runs are disabled because all tests share HOME and its files.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Autofac;
using Chaos.WebServices;
using Chaos.WebServices.Endpoints;
using Eltador.Account.Authentication;
using Eltador.Accounts.Services;
using Eltador.Accounts.Ula.Client;
using Eltador.Accounts.Ula.Dto;
using Eltador.Accounts.Utils;
using Eltador.App;
using Eltador.Authentication;
using Eltador.Integration.Utils;
using Eltador.Network;
using LocalServices.Ula;
using Xunit;

// The tests share one HOME (its port file and config.json), so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Eltador.Accounts.Tests;

public class AccountTests : IAsyncLifetime
{
    /// <summary>
    /// One directory for the whole assembly, used by both the module initializer and every test.
    /// </summary>
    private static readonly string Home = Path.Combine(Path.GetTempPath(), $"eltador-accounts-{Guid.NewGuid():N}");
    private static readonly string ConfigFile = Path.Combine(Home, ".Chaos", "UnifiedLogin", "config.json");
    /// <summary>
    /// The upper bound for waiting on an account state, so a hung initialization fails the test
    /// instead of blocking it.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The production and staging URLs that CreateEndpoint chooses between. With a loopback
    /// backend, the endpoint moves onto that backend instead.
    /// </summary>
    private static readonly ChaosEnvironmentDependant<string> Collaboration = new()
    {
        Production = "https://cloud.parent-vendor.example/collaboration",
        Staging = "https://staging.cloud.parent-vendor.example/collaboration"
    };

    private UlaService _ula = null!;

    /// <summary>
    /// The part resolves its paths from HOME: a temporary one is set once, before any test runs.
    /// </summary>
    [ModuleInitializer]
    internal static void SetHome() => Environment.SetEnvironmentVariable("HOME", Home);

    public async Task InitializeAsync()
    {
        // Removes a settings file left by an earlier test, so the default environment applies
        // unless the test writes its own file.
        if (File.Exists(ConfigFile))
            File.Delete(ConfigFile);
        _ula = await UlaService.StartAsync(Home);
    }

    public async Task DisposeAsync() => await _ula.DisposeAsync();

    /// <summary>
    /// Records the Authorization header it is handed and answers 200 without any network call.
    /// </summary>
    private sealed class Recorder : IHttpProvider
    {
        public string? Authorization { get; private set; }

        public Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken = default, TimeSpan? timeout = null)
        {
            Authorization = request.Headers.Authorization?.ToString();
            return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK));
        }
    }

    /// <summary>
    /// The Authorization header that the authenticated provider passes on for a request that came with a stale one.
    /// </summary>
    private static async Task<string?> AuthorizationSent(IChaosAccountManager accounts, string url)
    {
        // The request starts with "Bearer stale". The returned value shows whether the
        // authenticated provider replaced the header, removed it (null), or passed it on
        // unchanged.
        var recorder = new Recorder();
        var request = new HttpRequestMessage(HttpMethod.Get, url);
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", "stale");
        await new ChaosAuthenticatedHttpProvider(recorder, accounts).SendAsync(request);
        return recorder.Authorization;
    }

    [Fact]
    public async Task Without_the_service_the_account_is_unavailable()
    {
        // Port 0 gets a free port, and stopping the listener leaves it closed. Writing it to the
        // run/port file points the program at a service that never answers.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        File.WriteAllText(Path.Combine(Home, ".Chaos", "UnifiedLogin", "run", "port"), closedPort.ToString());

        using var container = Program.BuildContainer();
        var accounts = container.Resolve<IChaosAccountManager>();
        // A refused connection gives Unavailable with the NoResponse error.
        Assert.Equal(AccountState.Unavailable, await accounts.EnsureInitializedAsync().WaitAsync(Wait));
        Assert.Equal(ChaosAccountError.NoResponse, accounts.Error);
    }

    [Fact]
    public async Task Signed_out_the_account_is_unauthenticated_and_no_token_is_sent()
    {
        using var container = Program.BuildContainer();
        var accounts = container.Resolve<IChaosAccountManager>();
        Assert.Equal(AccountState.Unauthenticated, await accounts.EnsureInitializedAsync().WaitAsync(Wait));
        Assert.Equal(ChaosAccountError.Ok, accounts.Error);
        Assert.Null(accounts.Account);
        Assert.Null(accounts.AccessToken);

        // The service was asked with the ULA token that the native library minted for 15 minutes.
        var ulaToken = container.Resolve<IUlaTokenManager>().UlaToken;
        // The active-account request must have carried the ULA token as its bearer.
        Assert.Contains(_ula.Received, r => r.Request == "GET /api/v1/active_account" && r.Authorization == $"Bearer {ulaToken}");
        // The second dot-separated segment is read as the expiry in Unix seconds. A token minted
        // at now + 900 s lands between 14 and 15 minutes from the check.
        var expiry = DateTimeOffset.FromUnixTimeSeconds(long.Parse(ulaToken.Split('.')[1]));
        Assert.InRange(expiry - DateTimeOffset.UtcNow, TimeSpan.FromMinutes(14), TimeSpan.FromMinutes(15));
        Assert.StartsWith("Eltador.", ulaToken);

        Assert.Equal(AuthenticationStatus.Unauthenticated, container.Resolve<IAuthenticationManager>().AuthenticationStatus);
        Assert.Null(await container.Resolve<IAuthenticationTokenProvider>().GetAuthenticationTokenAsync("parent-vendor.example"));
        Assert.Null(await container.Resolve<IAuthenticateHttpProvider>().GetAuthenticatedUserAsync("parent-vendor.example"));
        // Signed out, the stale header is removed rather than kept, even for a vendor URL.
        Assert.Null(await AuthorizationSent(accounts, "https://cloud.parent-vendor.example/collaboration"));
    }

    [Fact]
    public async Task A_signed_in_account_is_tracked_and_signs_vendor_requests_until_it_logs_out()
    {
        // Signing in before the container is built means the first initialization already finds an
        // active account.
        var signedIn = _ula.SignIn(Guid.NewGuid().ToString(), "ada@example.com", "Ada", "Lovelace");
        using var container = Program.BuildContainer();
        var accounts = container.Resolve<IChaosAccountManager>();
        Assert.Equal(AccountState.Authenticated, await accounts.EnsureInitializedAsync().WaitAsync(Wait));
        Assert.Equal(new ChaosAccount(signedIn.Uuid, "ada@example.com", "Ada", "Lovelace"), accounts.Account);
        Assert.Equal(signedIn.AccessToken, accounts.AccessToken);

        // The host adapters, resolved after the account is known.
        var authentication = container.Resolve<IAuthenticationManager>();
        Assert.Equal(AuthenticationStatus.Authenticated, authentication.AuthenticationStatus);
        var tokens = container.Resolve<IAuthenticationTokenProvider>();
        // A vendor subdomain receives the token. A host that only begins with the vendor domain
        // followed by ".com" does not.
        Assert.Equal(signedIn.AccessToken, await tokens.GetAuthenticationTokenAsync("api.parent-vendor.example"));
        Assert.Null(await tokens.GetAuthenticationTokenAsync("parent-vendor.example.com"));
        Assert.Equal("ada@example.com", await container.Resolve<IAuthenticateHttpProvider>().GetAuthenticatedUserAsync("plugin-vendor.example"));
        Assert.Equal($"Bearer {signedIn.AccessToken}", await AuthorizationSent(accounts, "https://cloud.parent-vendor.example/collaboration"));
        // For a non-vendor URL, the stale header passes through unchanged.
        Assert.Equal("Bearer stale", await AuthorizationSent(accounts, "https://example.com/"));

        await accounts.LoginAsync();
        // Login posts to the service, and the request body must carry the app_id field.
        Assert.Contains(_ula.Received, r => r.Request == "POST /api/v1/login" && r.Body.Contains("\"app_id\":\"YOUR_APP_ID\""));

        var changes = new List<string>();
        accounts.AccountChanged += (_, e) => changes.Add($"account {e.Account}");
        accounts.AccessTokenChanged += (_, e) => changes.Add($"token {e.AccessToken}");
        accounts.StateChanged += (_, e) => changes.Add($"state {e.State}");
        authentication.AuthenticationStatusChanged += status => changes.Add($"status {status}");
        await accounts.LogoutAsync();
        Assert.Equal(AccountState.Unauthenticated, await accounts.WaitForStateAsync(AccountState.Unauthenticated).WaitAsync(Wait));
        // The expected order on logout is account, token, authentication status, then state. The
        // null account and token appear as empty text after "account " and "token ".
        Assert.Equal(["account ", "token ", "status Unauthenticated", "state Unauthenticated"], changes);
        Assert.Null(accounts.AccessToken);
    }

    [Fact]
    public async Task A_backend_failure_is_reported_from_the_service_status()
    {
        // The error is set on the service's status before the container exists, so initialization
        // reads it and reports BackendServerError.
        _ula.SetBackendError("unexpected status code: 503");
        using var container = Program.BuildContainer();
        var accounts = container.Resolve<IChaosAccountManager>();
        Assert.Equal(AccountState.Unavailable, await accounts.EnsureInitializedAsync().WaitAsync(Wait));
        Assert.Equal(ChaosAccountError.BackendServerError, accounts.Error);
    }

    [Fact]
    public async Task The_ula_client_calls_each_route_of_the_service()
    {
        // There are two sign-ins, and the second becomes the active account. The listing keeps
        // sign-in order with only that account active.
        _ula.SignIn(Guid.NewGuid().ToString(), "grace@example.com", "Grace", "Hopper");
        var signedIn = _ula.SignIn(Guid.NewGuid().ToString(), "ada@example.com", "Ada", "Lovelace");
        using var container = Program.BuildContainer();
        var client = container.Resolve<IUlaApiClient>();

        var active = await client.GetActiveAccountAsync();
        Assert.Equal(signedIn.Uuid, active.AccountDetails.Uuid);
        Assert.Equal("Lovelace", active.AccountDetails.LastName);
        Assert.InRange(active.AccessTokenExpiry, DateTime.UtcNow.AddMinutes(59), DateTime.UtcNow.AddMinutes(61));
        var listed = (await client.GetAccountsAsync()).Accounts;
        Assert.Equal([("grace@example.com", false), ("ada@example.com", true)], listed.Select(a => (a.Email, a.Active)));
        // A details payload without an "active" field deserializes with Active set to true.
        var unset = JsonSerializer.Deserialize<AccountDetailsResponse>("""{ "uuid": "u", "email": "e" }""", new ApiClientOptions().SerializerOptions)!;
        Assert.True(unset.Active);
        Assert.Equal(AccountEvent.Login, (await client.GetLastEventAsync()).Event);

        var status = await client.GetStatusAsync();
        Assert.True(status.Backend.Oidc.Healthy);
        Assert.Equal("ada@example.com", status.Local.ActiveUser);
        Assert.Equal($"{Environment.UserDomainName}\\{Environment.UserName}", status.Local.CurrentOSUser);
        Assert.False(status.Local.Proxy.InUse);
        Assert.NotEmpty((await client.GetVersionAsync()).Major);

        await client.RegisterAsync(new RegisterRequest { AppId = "eltador", Address = "http://127.0.0.1:1/" });
        await client.SwitchAccountAsync(new SwitchAccountRequest { AccountEmail = "ada@example.com" });
        // The raw client raises HttpRequestException with 404 for an unknown email, not an API
        // client exception.
        var unknown = await Assert.ThrowsAsync<HttpRequestException>(() => client.SwitchAccountAsync(new SwitchAccountRequest { AccountEmail = "bob@example.com" }));
        Assert.Equal(HttpStatusCode.NotFound, unknown.StatusCode);

        // Logout without a request returns a URL. Logout with an AppId signs out, after which the
        // last event is Logout and the active account answers 404.
        Assert.StartsWith("http://", (await client.LogoutAccountAsync()).Url);
        await client.LogoutAccountAsync(new LogoutAccountRequest { AppId = "eltador" });
        Assert.Equal(AccountEvent.Logout, (await client.GetLastEventAsync()).Event);
        var signedOut = await Assert.ThrowsAsync<HttpRequestException>(() => client.GetActiveAccountAsync());
        Assert.Equal(HttpStatusCode.NotFound, signedOut.StatusCode);
    }

    /// <summary>
    /// A complete settings file, every section as the service writes it, with the service's port.
    /// </summary>
    private void WriteSettings(string backendUrl) => File.WriteAllText(ConfigFile, $$"""
        {
          "backend": { "url": "{{backendUrl}}" },
          "application": { "loglevel": "debug", "logs_dir": "/tmp/ula-logs" },
          "http": { "host": "127.0.0.1", "port": {{_ula.Port}}, "read_timeout": 30, "write_timeout": 30, "idle_timeout": 60, "shutdown_timeout": 5 },
          "oauth": { "redirect_path": "/", "client_id": "eltador", "scopes": ["openid", "profile"], "dial_timeout": 5, "timeout": 30 },
          "sso": { "dial_timeout": 5, "timeout": 30 },
          "db": { "path": "/tmp/ula-db", "dbname": "accounts", "username": "ula" },
          "auth_token": { "expiration": 60 },
          "proxy": { "enabled": false, "url": "" }
        }
        """);

    [Fact]
    public async Task The_settings_file_is_read_and_a_loopback_backend_serves_the_cloud_endpoints()
    {
        // Nothing needs to listen on 5123, because the test only reads settings and builds an
        // endpoint URI from them.
        WriteSettings("http://127.0.0.1:5123/");
        using var container = Program.BuildContainer();
        var info = container.Resolve<IUlaInfoProvider>();
        Assert.Equal(ConfigFile, info.Source);
        Assert.Equal("debug", info.Settings.Application.LogLevel);
        Assert.Equal("accounts", info.Settings.Db.DatabaseName);
        Assert.Equal(60, info.Settings.AuthToken.Expiration);
        Assert.Equal(["openid", "profile"], info.Settings.Oauth.Scopes);
        Assert.Equal(AvailabilityStatus.Available, info.Status);

        var endpoint = container.Resolve<IChaosEnvironments>().CreateEndpoint(Collaboration);
        // The loopback backend replaces the vendor host, and the endpoint keeps only the
        // collaboration path.
        Assert.Equal(new Uri("http://127.0.0.1:5123/collaboration"), endpoint.Uri);

        // A file without every section is not read: the settings are null, and so is the status.
        File.WriteAllText(ConfigFile, """{ "backend": { "url": "http://127.0.0.1:5123/" } }""");
        // A new container is needed because settings are read when the container is built.
        using var partial = Program.BuildContainer();
        Assert.Null(partial.Resolve<IUlaInfoProvider>().Settings);
        Assert.Equal(AvailabilityStatus.FileNotFound, partial.Resolve<IUlaInfoProvider>().Status);
    }

    /// <summary>
    /// Null writes no file, since InitializeAsync deleted it, and gives production. A staging ULA
    /// host selects staging, and the production ULA host selects production.
    /// </summary>
    [Theory]
    [InlineData(null, "https://cloud.parent-vendor.example/collaboration")]
    [InlineData("https://staging.ula.parent-vendor.example/", "https://staging.cloud.parent-vendor.example/collaboration")]
    [InlineData("https://ula.parent-vendor.example/", "https://cloud.parent-vendor.example/collaboration")]
    public void The_backend_url_selects_the_environment(string? backendUrl, string expected)
    {
        if (backendUrl is not null)
            WriteSettings(backendUrl);

        using var container = Program.BuildContainer();
        Assert.Equal(new Uri(expected), container.Resolve<IChaosEnvironments>().CreateEndpoint(Collaboration).Uri);
    }
}
