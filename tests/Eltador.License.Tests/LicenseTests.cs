/*
 * Exercises the licensing part through the program's own Autofac container, built anew in each
 * test by Program.BuildContainer. The tests cover a product session refused for want of a licence,
 * the auth and client info carried with requests, finding the licence server from the client XML
 * file and reading its config over HTTP, and the statistics updater's timer. State is shared
 * through process environment variables. HOME is set once by the module initializer, and
 * UseClientFolder repoints the client-folder variable in each test that calls it. Every awaited
 * call is bounded by Wait, so a hang fails the test instead of stalling the run.
 */
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using Autofac;
using Eltador.Accounts.Services;
using Eltador.App;
using Eltador.Integration;
using Eltador.Integration.Utils;
using Eltador.License.Services;
using Eltador.License.Utils;
using Eltador.FileSystem;
using Eltador.UpdateLogic;
using LocalServices.Ula;
using Xunit;

// The tests share one HOME and the licence-client variable, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Eltador.License.Tests;

public class LicenseTests
{
    /// <summary>
    /// A GUID makes the folder unique to this run, so nothing left by an earlier run is seen.
    /// Nothing creates it here: Directory.CreateDirectory in UseClientFolder creates it together
    /// with each subfolder.
    /// </summary>
    private static readonly string Home = Path.Combine(Path.GetTempPath(), $"eltador-license-{Guid.NewGuid():N}");
    /// <summary>
    /// Bound for every WaitAsync in the tests; going past it throws TimeoutException, which fails
    /// the test.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The part resolves its paths from HOME: a temporary one is set once, before any test runs.
    /// </summary>
    [ModuleInitializer]
    internal static void SetHome() => Environment.SetEnvironmentVariable("HOME", Home);

    /// <summary>
    /// Points the licence client at a new folder, holding the given vrlclient.xml if any.
    /// </summary>
    private static string UseClientFolder(string? clientXml)
    {
        // A fresh GUID-named subfolder on each call keeps one test's client file out of another's
        // view.
        var folder = Directory.CreateDirectory(Path.Combine(Home, Guid.NewGuid().ToString("N"))).FullName;
        if (clientXml is not null)
            File.WriteAllText(Path.Combine(folder, "vrlclient.xml"), clientXml);
        // The variable names the folder, not the file. The returned path is where the client file
        // is looked for, whether or not one was written, as the Source assertion in the discovery
        // test shows.
        Environment.SetEnvironmentVariable("VRAY_AUTH_CLIENT_FILE_PATH", folder);
        return Path.Combine(folder, "vrlclient.xml");
    }

    [Fact]
    public async Task A_licence_session_is_refused_and_the_licence_check_stays_in_force()
    {
        // Each test builds its own container, so resolved singletons do not carry over between
        // tests.
        using var container = Program.BuildContainer();
        var sessions = container.Resolve<IChaosSessionManager>();
        Assert.False(sessions.TryGetLicenseSession(ProductId.Eltador, out _));

        var changes = new List<string>();
        // The handlers record events in the order raised; the expected list requires the licence
        // session change to come before the product session change.
        sessions.LicenseSessionChanged += (_, e) => changes.Add($"licence {e.Session.ProductId} {e.PreviousState}->{e.CurrentState}");
        sessions.ProductSessionChanged += (_, e) => changes.Add($"product {e.Session.ProductId} {e.PreviousState}->{e.CurrentState}");
        // await using disposes the session when the test ends, and WaitAsync bounds the begin call
        // to Wait.
        await using var session = await sessions.BeginSessionAsync(ProductId.Eltador).WaitAsync(Wait);

        Assert.Equal(ProductSessionState.Error, session.State);
        Assert.Equal(ChaosLicenseError.NoLicenseAtAll, session.Error);
        Assert.Null(session.License);
        Assert.Equal(["licence Eltador Disengaged->Error", "product Eltador Disengaged->Error"], changes);
        // With the session in Error, HasLicense is false and VerifyLicense throws
        // InactiveLicenseException, so the licence check keeps refusing.
        Assert.False(sessions.HasLicense(ProductId.Eltador));
        Assert.Throws<InactiveLicenseException>(() => sessions.VerifyLicense(ProductId.Eltador));
        // The refused attempt still leaves a licence session in the manager, now holding the error
        // instead of a licence.
        Assert.True(sessions.TryGetLicenseSession(ProductId.Eltador, out var licence));
        Assert.Equal(LicenseSessionState.Error, licence.State);
        Assert.Equal(ChaosLicenseError.NoLicenseAtAll, licence.Error);
        Assert.Null(licence.License);
        // No statistics info exists while no licence is engaged.
        Assert.False(sessions.TryGetStatisticsInfo(ProductId.Eltador, out _));
        // The other product has a session of its own.
        Assert.False(sessions.TryGetLicenseSession(ProductId.Impact, out _));
    }

    [Fact]
    public async Task The_request_data_names_this_build_machine_and_the_signed_in_user()
    {
        // Starts a local Ula service rooted at Home; await using stops it when the test ends.
        await using var ula = await UlaService.StartAsync(Home);
        // A container built before any sign-in sees an unauthenticated account and a default auth
        // info.
        using (var signedOut = Program.BuildContainer())
        {
            Assert.Equal(AccountState.Unauthenticated, await signedOut.Resolve<IChaosAccountManager>().EnsureInitializedAsync().WaitAsync(Wait));
            Assert.Equal(default, signedOut.Resolve<IAuthInfoProvider>().GetAuthInfo());
        }

        // Signs an account in with a random UUID; containers built after this point see it as
        // authenticated.
        var account = ula.SignIn(Guid.NewGuid().ToString(), "ada@example.com", "Ada", "Lovelace");
        using var container = Program.BuildContainer();
        Assert.Equal(AccountState.Authenticated, await container.Resolve<IChaosAccountManager>().EnsureInitializedAsync().WaitAsync(Wait));
        var authInfo = container.Resolve<IAuthInfoProvider>().GetAuthInfo();
        Assert.Equal(AuthMode.UserId, authInfo.Mode);
        // The auth info carries the account's UUID, parsed from its string form, as the user GUID.
        Assert.Equal(Guid.Parse(account.Uuid), authInfo.UserGuid);

        // An SDK build (version 1.0.0.0) is a development build, which reports no version.
        Assert.True(container.Resolve<IProductVersionReader>().IsDevBuild);
        var clientInfo = container.Resolve<IClientInfoProvider>().GetClientInfo();
        Assert.Equal("0.0.0", clientInfo.ProductVersion);
        Assert.Equal("Standalone", clientInfo.HostPlatform);
        Assert.False(string.IsNullOrEmpty(clientInfo.HostVersion));
        // The expected processor name is the text after the first colon on the first "model name"
        // line of /proc/cpuinfo, e.g. "model name : X" gives "X". The hardware list must start
        // with it, before its first semicolon.
        var processor = File.ReadLines("/proc/cpuinfo").First(line => line.StartsWith("model name")).Split(':', 2)[1].Trim();
        Assert.Equal(processor, clientInfo.HardwareList.Split(';')[0]);
        var machineId = File.ReadAllText("/etc/machine-id").Trim();
        // The fingerprint must be the Base64 form of the SHA-256 of the trimmed machine id's UTF-8
        // bytes.
        Assert.Equal(SHA256.HashData(Encoding.UTF8.GetBytes(machineId)), Convert.FromBase64String(clientInfo.MachineFingerprint));
    }

    [Fact]
    public async Task The_licence_server_is_found_from_the_client_file_and_its_config_is_read()
    {
        // Port for the local HTTP server that answers as the licence server.
        var port = FreePort();
        using var server = new HttpListener { Prefixes = { $"http://127.0.0.1:{port}/" } };
        server.Start();
        var requests = new List<string>();
        // Serves requests until the listener stops. It records each method and path, gives 200
        // only for /config and 404 for anything else, and sends the same JSON body either way.
        _ = Task.Run(async () =>
        {
            while (server.IsListening)
            {
                var context = await server.GetContextAsync();
                requests.Add($"{context.Request.HttpMethod} {context.Request.Url!.AbsolutePath}");
                context.Response.StatusCode = context.Request.Url.AbsolutePath == "/config" ? 200 : 404;
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes($$"""
                    {"readonly":true,"local":{"vrolHost":"127.0.0.1","vrolPort":{{port}}},"proxy":{"type":"none"},
                     "diagnostics":{"logFile":"/var/log/vrlservice.log","level":"info","size":1048576},"file":"/etc/vrlservice.json"}
                    """));
                context.Response.Close();
            }
        });
        // The client file lists a primary host and port, a second host with an empty port, and an
        // https host on port 443.
        var clientFile = UseClientFolder($"""
            <VRLClient><LicServer><Host>127.0.0.1</Host><Port>{port}</Port><Host1>127.0.0.2</Host1><Port1></Port1>
            <Host2>https://127.0.0.1</Host2><Port2>443</Port2></LicServer></VRLClient>
            """);

        using var container = Program.BuildContainer();
        var client = container.Resolve<ICgAuthInfoProvider>();
        Assert.Equal(clientFile, client.Source);
        // The primary Host and Port make up the server URL.
        Assert.Equal(new Uri($"http://127.0.0.1:{port}/"), client.Settings.Url);
        // With Port1 empty in the file, the first alternative port comes out as 30304.
        Assert.Equal(30304, client.Settings.AlternativePort1);
        Assert.True(client.Settings.IsCloudLicensing);
        Assert.Equal(AvailabilityStatus.Available, client.Status);

        var licenseServer = container.Resolve<ILicenseServerInfoProvider>();
        // Initialization fetches the server's config from the URL the client file gave, as the
        // recorded GET /config shows.
        await licenseServer.EnsureInitializedAsync().WaitAsync(Wait);
        Assert.Equal(client.Settings.Url, licenseServer.Source);
        Assert.Contains("GET /config", requests);
        Assert.True(licenseServer.Settings.IsReadOnly);
        // Http.Url is built from the config's local vrolHost and vrolPort, which the server fills
        // in with its own address and port.
        Assert.Equal(new Uri($"http://127.0.0.1:{port}/"), licenseServer.Settings.Http.Url);
        Assert.Equal("info", licenseServer.Settings.Diagnostics.LogLevel);
        Assert.Equal(1048576, licenseServer.Settings.Diagnostics.Size);
        Assert.Equal("/etc/vrlservice.json", licenseServer.Settings.ConfigPath);
        Assert.Equal(AvailabilityStatus.Available, await licenseServer.GetStatusAsync());
    }

    [Fact]
    public async Task Without_a_readable_xml_client_file_no_licence_server_is_known()
    {
        // A folder with no client file in it.
        var clientFile = UseClientFolder(null);
        using var container = Program.BuildContainer();
        // With no file, the client settings are null; the licence server then has no settings and
        // reports FileNotFound.
        Assert.Null(container.Resolve<ICgAuthInfoProvider>().Settings);
        var licenseServer = container.Resolve<ILicenseServerInfoProvider>();
        await licenseServer.EnsureInitializedAsync().WaitAsync(Wait);
        Assert.Null(licenseServer.Settings);
        Assert.Equal(AvailabilityStatus.FileNotFound, licenseServer.Status);

        // A file of another kind is not read, though it holds a client file's text.
        var textFile = Path.ChangeExtension(clientFile, ".txt");
        File.WriteAllText(textFile, "<VRLClient><LicServer><Host>127.0.0.1</Host></LicServer></VRLClient>");
        Assert.Null(new CgAuthInfoProvider(container.Resolve<IFileSystemProvider>(), container.Resolve<ILogger>(), textFile).Settings);
    }

    [Fact]
    public async Task A_refused_licence_arms_no_update_notice_and_a_check_sends_none()
    {
        // The recording timer factory captures each timer's callback without scheduling it, and
        // the recording update check only collects requests.
        var timers = new RecordingTimerFactory();
        var updateChecks = new RecordingUpdateCheck();
        using var container = Program.BuildContainer();
        // These registrations apply only inside this scope; ReleaseBuild makes the version reader
        // report a non-development build.
        using var scope = container.BeginLifetimeScope(b =>
        {
            b.RegisterInstance(timers).As<ITimerFactory>();
            b.RegisterInstance(updateChecks).As<IUpdateCheck>();
            b.RegisterInstance(new ReleaseBuild()).As<IProductVersionReader>();
            // A single instance within the scope, so the resolve below creates the one updater
            // that reacts to later events.
            b.RegisterType<ChaosStatisticsUpdater>().As<IChaosStatisticsUpdater>().SingleInstance();
        });
        // The updater of this scope listens to the shared session manager and the last rendered document.
        scope.Resolve<IChaosStatisticsUpdater>();

        await using var session = await scope.Resolve<IChaosSessionManager>().BeginSessionAsync(ProductId.Eltador).WaitAsync(Wait);
        Assert.Equal(ProductSessionState.Error, session.State);
        // No timer is created when the licence session ends in error.
        Assert.Empty(timers.Created);

        // A rendered file arms the check whatever the licence; the check finds no engaged licence with statistics.
        ((LastRenderedDocumentProvider)scope.Resolve<ILastRenderedDocumentProvider>()).FilePath = "/tmp/scene.vrscene";
        var (callback, state, dueTime) = Assert.Single(timers.Created);
        Assert.InRange(dueTime, TimeSpan.FromSeconds(30), TimeSpan.FromSeconds(59));
        // Invoking the captured callback by hand runs the check at once; with no engaged licence
        // it sends no request.
        callback(state);
        Assert.Empty(updateChecks.Requests);
    }

    /// <summary>
    /// Binding to port 0 lets the operating system choose a free port, which is read back and
    /// released so the HttpListener can take it.
    /// </summary>
    private static int FreePort()
    {
        var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private sealed class ReleaseBuild : IProductVersionReader
    {
        public Version ProductVersion { get; } = new(2, 1, 0, 7);

        public bool IsDevBuild => false;
    }

    private sealed class RecordingUpdateCheck : IUpdateCheck
    {
        public List<ComponentUpdateCheckRequest> Requests { get; } = [];

        public void CheckUpToDate(ComponentUpdateCheckRequest request) => Requests.Add(request);
    }

    /// <summary>
    /// Creates timers that never fire. Create records the callback, state and due time and drops
    /// the period, and the returned timer ignores Change and Dispose.
    /// </summary>
    private sealed class RecordingTimerFactory : ITimerFactory
    {
        public List<(TimerCallback Callback, object? State, TimeSpan DueTime)> Created { get; } = [];

        public ITimer Create(TimerCallback callback, object? state, TimeSpan dueTime, TimeSpan period)
        {
            Created.Add((callback, state, dueTime));
            return new Timer();
        }

        private sealed class Timer : ITimer
        {
            public bool Change(TimeSpan dueTime, TimeSpan period) => true;

            public void Dispose()
            {
            }

            public ValueTask DisposeAsync() => ValueTask.CompletedTask;
        }
    }
}
