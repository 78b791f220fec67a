using Autofac;
using Autofac.Core.Lifetime;
using Eltador.Cad.Documents;
using Eltador.Cad.EmbeddedData;
using Eltador.Time;
using System.Runtime.Versioning;

namespace Eltador.BuildingPerformance;

[SupportedOSPlatform("windows")]
public class BuildingPerformanceModule : Module
{
    protected override void Load(ContainerBuilder builder)
    {
        // The storage is bound to whichever document is active at resolve time; resolving with no
        // open document throws instead of producing a storage with no target.
        builder.Register(((ICadDocuments documents, ICadEmbeddedData embeddedData,
            ILogger logger, IDateTimeProvider dateTimeProvider) =>
                new WorldAnalysisDocumentStorage(
                    documents.ActiveDocument
                    ?? throw new NullReferenceException("Cannot create IWorldAnalysisStorage without an active document"),
                    embeddedData, logger, dateTimeProvider)))
                .As<IWorldAnalysisStorage>();

        // Registered without a lifetime, so each resolve creates a new analyzer.
        builder.RegisterType<EnergyAnalyzer>();

        // Re-discover ID and geometry change detection.
        builder.RegisterType<RoomRediscovery>()
            .As<IRoomRediscovery>();
        builder.RegisterType<FloorRediscovery>()
            .As<IFloorRediscovery>();
        builder.RegisterType<BuildingRediscovery>()
            .As<IBuildingRediscovery>();

        // This driver lifetime must last longer than a single analysis to keep cache alive for setting changes.
        builder.RegisterType<BuildingPerformanceDriver>()
            .As<IBuildingPerformanceDriver>()
            .AsSelf()
            .InstancePerLifetimeScope();

        // Report generator must be in the same lifetime as its dependency, the driver.
        builder.Register(((BuildingPerformanceDriver driver)
            => new BuildingPerformanceReportGenerator(driver)))
            .As<IBuildingPerformanceReportGenerator>()
            .InstancePerLifetimeScope();

        // Registered without a lifetime, so each resolve creates a new writer.
        builder.RegisterType<WorldGraphWriter>()
            .As<IWorldGraphWriter>();

        // Logger initializer
        builder.RegisterType<LoggerFactorySetter>()
            .As<IStartable>()
            .SingleInstance();
    }
}
