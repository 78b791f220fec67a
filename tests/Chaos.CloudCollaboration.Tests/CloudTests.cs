/*
 * Integration tests that build the program's container against a ULA service and a cloud service,
 * both on loopback, and call the collaboration and integration API clients through it.
 * CloudFixture starts the two services, writes a ULA settings file that names the cloud service's
 * port as the backend, and only then builds the container, so the file carries both ports. One
 * fixture instance is shared by every test in CloudTests, so the cloud service's Received log and
 * stored data build up across tests. Teardown runs in the reverse order of setup.
 */
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Autofac;
using Chaos.CloudCollaboration.Adapter.Client;
using Chaos.CloudCollaboration.Adapter.Dto;
using Chaos.CloudIntegration.Adapter;
using Chaos.CloudIntegration.Adapter.Client;
using Chaos.WebServices.Endpoints;
using Eltador.Accounts.Services;
using Eltador.App;
using Eltador.Network;
using Eltador.WebServices.Errors;
using LocalServices.Cloud;
using LocalServices.Ula;
using Xunit;

namespace Chaos.CloudCollaboration.Tests;

/// <summary>
/// The sign-in stand-in (signed out) and the cloud stand-in on loopback, under a temporary HOME whose complete ULA settings
/// name the cloud stand-in as the backend; one container, as the program joins its parts.
/// </summary>
public sealed class CloudFixture : IAsyncLifetime
{
    /// <summary>
    /// Static and unique per run, so the module initializer and InitializeAsync agree on one
    /// directory that no other run shares.
    /// </summary>
    private static readonly string Home = Path.Combine(Path.GetTempPath(), $"eltador-cloud-{Guid.NewGuid():N}");

    public UlaService Ula { get; private set; } = null!;

    public CloudService Cloud { get; private set; } = null!;

    public IContainer Container { get; private set; } = null!;

    /// <summary>
    /// The parts resolve their paths from HOME: a temporary one is set once, before any test runs.
    /// </summary>
    [ModuleInitializer]
    internal static void SetHome() => Environment.SetEnvironmentVariable("HOME", Home);

    public async Task InitializeAsync()
    {
        Ula = await UlaService.StartAsync(Home);
        Cloud = await CloudService.StartAsync();
        // Written only after both services have started, because the file embeds both of their
        // ports.
        File.WriteAllText(Path.Combine(Home, ".Chaos", "UnifiedLogin", "config.json"),
            $$"""
            {
              "backend": { "url": "http://127.0.0.1:{{Cloud.Port}}/" },
              "application": { "loglevel": "debug", "logs_dir": "{{Home}}/ula-logs" },
              "http": { "host": "127.0.0.1", "port": {{Ula.Port}}, "read_timeout": 30, "write_timeout": 30, "idle_timeout": 60, "shutdown_timeout": 5 },
              "oauth": { "redirect_path": "/", "client_id": "eltador", "scopes": ["openid"], "dial_timeout": 5, "timeout": 30 },
              "sso": { "dial_timeout": 5, "timeout": 30 },
              "db": { "path": "{{Home}}/ula-db", "dbname": "accounts", "username": "ula" },
              "auth_token": { "expiration": 60 },
              "proxy": { "enabled": false, "url": "" }
            }
            """);
        // Built after the settings file exists, so the program's parts find the cloud service as
        // their backend.
        Container = Program.BuildContainer();
    }

    public async Task DisposeAsync()
    {
        // The container goes first so that nothing resolved from it still talks to the services
        // while they stop.
        Container.Dispose();
        await Cloud.DisposeAsync();
        await Ula.DisposeAsync();
    }
}

public class CloudTests(CloudFixture fixture) : IClassFixture<CloudFixture>
{
    /// <summary>
    /// Keeps every progress report in arrival order, so a test can check how many came and what the
    /// last one was.
    /// </summary>
    private sealed class Recorder : IProgress<Eltador.ByteCountProgress>
    {
        public List<Eltador.ByteCountProgress> Reports { get; } = new();

        public void Report(Eltador.ByteCountProgress value) => Reports.Add(value);
    }

    private static CreatePanoramaRequest Metadata(Guid guid) => new()
    {
        PanoramaGuid = guid, Title = "Lobby", ProjectName = "Tower", Width = 4096, Height = 2048,
        Camera = new PanoramaCamera { X = 1, Y = 2, Z = 3, Yaw = 90 }, CreatedAt = new DateTime(2025, 3, 1, 12, 0, 0, DateTimeKind.Utc),
        LicenseId = "licence-1", UserId = "user-1"
    };

    [Fact]
    public async Task An_uploaded_panorama_is_listed_got_and_downloaded_byte_for_byte_signed_out_without_a_token()
    {
        var client = fixture.Container.Resolve<IAccountPanoramaApiClient>();
        // With 200,000 random bytes, the test expects more than one progress report and a
        // byte-exact round trip.
        var image = new byte[200_000];
        Random.Shared.NextBytes(image);

        // The upload takes three steps: the request returns a GUID and an upload URL, the image
        // goes to that URL, and finishing sends metadata that carries the same GUID.
        var upload = await client.RequestAccountPanoramaUploadAsync();
        var progress = new Recorder();
        await client.UploadImageAsync(upload.ImageUploadUrl, image, progress);
        Assert.True(progress.Reports.Count > 1);
        // The final report must be (200000, 200000), meaning every byte of the total was sent.
        Assert.Equal(new Eltador.ByteCountProgress(image.Length, image.Length), progress.Reports[^1]);
        var finished = await client.FinishAccountPanoramaUploadAsync(Metadata(upload.Guid));
        Assert.Equal(upload.Guid, finished.PanoramaGuid);

        // The test matches on the GUID because other tests on the shared service may add entries
        // to the list. Assert.Single still requires exactly one match.
        var listed = Assert.Single(await client.GetAllAccountPanoramasAsync(), p => p.PanoramaGuid == upload.Guid);
        Assert.Equal("Lobby", listed.Title);
        var got = await client.GetAccountPanoramaAsync(upload.Guid);
        Assert.Equal((4096, 2048, 90f, "user-1"), (got.Width, got.Height, got.Camera.Yaw, got.UserId));
        // The value is converted to UTC before comparing, so a time the client returns in local
        // time still equals the UTC time that was sent.
        Assert.Equal(new DateTime(2025, 3, 1, 12, 0, 0, DateTimeKind.Utc), got.CreatedAt.ToUniversalTime());
        Assert.Equal(image, await client.DownloadImageAsync(got.ImageDownloadUrl));

        // Signed out, the calls went out without a bearer token.
        Assert.Equal(AccountState.Unauthenticated, await fixture.Container.Resolve<IChaosAccountManager>().EnsureInitializedAsync());
        Assert.Contains(fixture.Cloud.Received, r => r.Request == $"GET /collaboration/api/eltador/v4.1/account-panorama/{upload.Guid}");
        // This covers every request the cloud service has recorded so far, from any test on the
        // fixture. An empty Authorization means no bearer header was sent.
        Assert.All(fixture.Cloud.Received, r => Assert.Equal("", r.Authorization));
    }

    [Fact]
    public async Task Published_web_standalones_are_listed()
    {
        var published = fixture.Cloud.PublishWebStandalone("Atrium", "Studio", "Reviews");
        var standalone = Assert.Single(await fixture.Container.Resolve<IWebStandaloneApiClient>().GetWebStandalonesAsync(), s => s.Title == "Atrium");
        // The "webstandaloneUuid" value that the service assigned on publishing must come back as
        // the client's Uuid.
        Assert.Equal(((string)published["webstandaloneUuid"]!, "Studio", "Reviews"), (standalone.Uuid, standalone.ProjectName, standalone.FolderName));
    }

    [Fact]
    public async Task The_ai_limits_are_read_from_the_integrations_file()
    {
        // The limits are set on the shared service just before reading, and the client reports
        // them as the enhancer's minimum and maximum resolution.
        fixture.Cloud.AiLimits = (640, 8192);
        var limits = await fixture.Container.Resolve<IAiLimitsApiClient>().GetLimitsAsync();
        Assert.Equal((640, 8192), (limits.Enhancer.MinImageResolution, limits.Enhancer.MaxImageResolution));
    }

    [Fact]
    public async Task A_refused_call_raises_an_api_client_exception_of_its_kind()
    {
        var client = fixture.Container.Resolve<IAccountPanoramaApiClient>();
        // A fresh random GUID is unknown to the service, so the refusal maps to the NotFound kind.
        var unknown = await Assert.ThrowsAsync<ApiClientException>(() => client.GetAccountPanoramaAsync(Guid.NewGuid()));
        Assert.Equal(ApiErrorKind.NotFound, unknown.Error.Kind);

        // Finishing an upload whose image never came is refused.
        var upload = await client.RequestAccountPanoramaUploadAsync();
        var unfinished = await Assert.ThrowsAsync<ApiClientException>(() => client.FinishAccountPanoramaUploadAsync(Metadata(upload.Guid)));
        // A finish with no uploaded image maps to UnexpectedResponse, not to NotFound.
        Assert.Equal(ApiErrorKind.UnexpectedResponse, unfinished.Error.Kind);
    }

    [Fact]
    public async Task An_unreachable_service_raises_a_network_error()
    {
        // Port 0 lets the OS pick a free port. Stopping the listener leaves that port closed, so
        // connecting to it is refused.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        var environments = new ChaosEnvironments($"http://127.0.0.1:{closedPort}/", fixture.Container.Resolve<Eltador.ILogger>());
        // Built by hand around the closed port instead of the settings-file backend, reusing only
        // the container's HTTP provider.
        var client = new AiLimitsApiClient(fixture.Container.Resolve<IHttpProvider>(), environments.UseCloudIntegrationEndpoint());
        var error = await Assert.ThrowsAsync<ApiClientException>(() => client.GetLimitsAsync());
        Assert.Equal(ApiErrorKind.Network, error.Error.Kind);
    }
}
