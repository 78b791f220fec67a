using Autofac;
using Avalonia;
using Avalonia.Headless;
using CadHost;
using Chaos.CloudClient;
using Chaos.CloudCollaboration;
using Chaos.CloudIntegration;
using Chaos.Cosmos.Client;
using Chaos.Envision;
using Eltador.Accounts;
using Eltador.Cad;
using Eltador.BuildingPerformance;
using Eltador.Cad.Documents;
using Eltador.Cad.EmbeddedData;
using Eltador.Export.Pdf;
using Eltador.Export.Xlsx;
using Eltador.FeatureFlags;
using Eltador.FeatureFlags.Extensions;
using Eltador.FileSystem;
using Eltador.License;
using Eltador.Registry;
using Eltador.RendererApi;
using Eltador.SceneModel;
using Eltador.Settings;
using Eltador.SystemInformation;
using Eltador.Time;

namespace Eltador.App;

/// <summary>
/// The start: composes the application's container, starts it and runs until stopped.
/// </summary>
public static class Program
{
    private static readonly object _avaloniaLock = new();

    /// <summary>
    /// Builds the container the way the application joins its parts. Building it starts every
    /// <see cref="IStartable"/>.
    /// </summary>
    public static IContainer BuildContainer()
    {
        SetUpAvalonia();

        var builder = new ContainerBuilder();

        // Core services.
        var logger = new ConsoleLogger();
        builder.RegisterInstance(logger).As<ILogger, ILoggerFactory>();
        builder.RegisterType<NativeFileSystemProvider>().As<IFileSystemProvider>().SingleInstance();
        builder.RegisterType<NativeDateTimeProvider>().As<IDateTimeProvider>().SingleInstance();
        builder.RegisterType<SystemInfoProvider>().As<ISystemInfoProvider>().SingleInstance();
        builder.RegisterType<SystemInformationProvider>().As<ISystemInformationProvider>().SingleInstance();
        builder.RegisterType<RegistryProvider>().As<IRegistryProvider>().SingleInstance();

        // Host stand-ins: the CAD program's environment, its documents and the data embedded in them.
        builder.RegisterType<CadEnvironment>().As<ICadEnvironment>().SingleInstance();
        builder.RegisterType<CadDocuments>().As<ICadDocuments>().SingleInstance();
        builder.RegisterType<CadEmbeddedData>().As<ICadEmbeddedData>().SingleInstance();

        // Parts.
        builder.RegisterModule<ExportPdfModule>();
        builder.RegisterModule<FeatureFlagsModule>();
        // The flags are read before the build and handed on, so registrations made with
        // OnlyIfFeatureEnabled can see them while the container is built.
        var featureFlags = new FeatureFlagProvider(new NativeFileSystemProvider(), logger);
        builder.RegisterInstance(featureFlags).AsImplementedInterfaces();
        builder.EnableFeatureDependentRegistrations(featureFlags);
        builder.RegisterModule<SettingsModule>();
        // The renderer stand-in serves as the application's renderer instance.
        builder.RegisterInstance(new EltadorInstance(EltadorNativeApi.DefaultInterface)).AsSelf().As<IEltadorInstance>();
        builder.RegisterModule<UlaModule>();
        builder.RegisterModule<CosmosModule>();
        builder.RegisterModule<CloudClientModule>();
        builder.RegisterModule<CloudCollaborationModule>();
        builder.RegisterModule<CloudIntegrationModule>();
        builder.RegisterModule<ChaosLicenseModule>();
        builder.RegisterModule<EnvisionModule>();
        builder.RegisterType<XlsxExporter>().As<IXlsxExporter>();
        builder.RegisterModule<BuildingPerformanceModule>();
        // The program holds one scene per renderer instance; the renderer stand-in is loaded once it exists.
        builder.Register(c => new Scene(c.Resolve<IEltadorInstance>(), Task.CompletedTask)).SingleInstance();

        return builder.Build();
    }

    public static int Main(string[] args)
    {
        using var container = BuildContainer();
        var logger = container.Resolve<ILogger>();

        using var stopped = new ManualResetEventSlim();
        Console.CancelKeyPress += (_, e) =>
        {
            e.Cancel = true;
            stopped.Set();
        };
        // End of standard input stops the program as Ctrl+C does.
        var input = new Thread(() =>
        {
            while (Console.In.ReadLine() is not null)
            {
            }
            stopped.Set();
        }) { IsBackground = true };
        input.Start();

        logger.LogInformation("Eltador is ready. Press Ctrl+C or close standard input to stop.");
        stopped.Wait();
        logger.LogInformation("Eltador is stopping.");
        return 0;
    }

    /// <summary>
    /// Sets up Avalonia's platform services (its asset loader among them) without opening a window,
    /// once per process.
    /// </summary>
    private static void SetUpAvalonia()
    {
        lock (_avaloniaLock)
        {
            if (Application.Current is not null)
                return;
            // Setting up installs Avalonia's synchronization context on this thread, whose dispatcher never runs
            // here: the caller's context is put back so that its awaits still resume.
            var callerContext = SynchronizationContext.Current;
            AppBuilder.Configure<Application>()
                .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = true })
                .SetupWithoutStarting();
            SynchronizationContext.SetSynchronizationContext(callerContext);
        }
    }
}
