/*
 * Registers the licensing services with Autofac, each as a single instance. The local
 * auth-settings reader and the license server settings reader are built with lambdas, so the
 * server reader receives the auth-settings reader and reads its URL from it. Most other types are
 * left to Autofac's own constructor choice. Registrations marked IfNotRegistered give way to an
 * earlier registration of the same service. This lets a host supply its own timer, clock, client
 * info, auth info, fingerprint, update check, document provider or statistics updater.
 */
using System;
using Autofac;
using Eltador.FileSystem;
using Eltador.Integration;
using Eltador.License.Services;
using Eltador.License.Utils;
using Eltador.Network;
using Eltador.Time;
using Eltador.UpdateLogic;
using ILogger = Eltador.ILogger;

namespace Eltador.License
{
	public class ChaosLicenseModule : Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			builder.Register<IFileSystemProvider, ILogger, CgAuthInfoProvider>((fileSystemProvider, logger) => new CgAuthInfoProvider(fileSystemProvider, logger)).As<ICgAuthInfoProvider>().SingleInstance();
			builder.Register<IHttpProvider, ICgAuthInfoProvider, ILogger, LicenseServerInfoProvider>((httpProvider, cgAuthInfoProvider, logger) => new LicenseServerInfoProvider(httpProvider, cgAuthInfoProvider, logger)).As<ILicenseServerInfoProvider>().SingleInstance();
			builder.RegisterType<ChaosLicenseProvider>().As<IChaosLicenseProvider>().SingleInstance();
			builder.RegisterType<ChaosSessionManager>().As<IChaosSessionManager>().SingleInstance();
			builder.RegisterType<NativeTimerFactory>().As<ITimerFactory>().IfNotRegistered(typeof(ITimerFactory)).SingleInstance();
			builder.RegisterType<NativeDateTimeProvider>().As<IDateTimeProvider>().IfNotRegistered(typeof(IDateTimeProvider)).SingleInstance();
			builder.RegisterType<ClientInfoProvider>().As<IClientInfoProvider>().IfNotRegistered(typeof(IClientInfoProvider)).SingleInstance();
			builder.RegisterType<AuthInfoProvider>().As<IAuthInfoProvider>().IfNotRegistered(typeof(IAuthInfoProvider)).SingleInstance();
			builder.RegisterType<ProductVersionReader>().As<IProductVersionReader>().SingleInstance();
			// One fingerprint provider is picked by the running OS. On any other OS none is
			// registered here, so resolving IFingerprintProvider then needs a registration from
			// elsewhere.
			if (OperatingSystem.IsWindows())
			{
				builder.RegisterType<FingerprintProviderWindows>().As<IFingerprintProvider>().IfNotRegistered(typeof(IFingerprintProvider)).SingleInstance();
			}
			else if (OperatingSystem.IsMacOS())
			{
				builder.RegisterType<FingerprintProviderMac>().As<IFingerprintProvider>().IfNotRegistered(typeof(IFingerprintProvider)).SingleInstance();
			}
			else if (OperatingSystem.IsLinux())
			{
				builder.RegisterType<FingerprintProviderLinux>().As<IFingerprintProvider>().IfNotRegistered(typeof(IFingerprintProvider)).SingleInstance();
			}
			
			builder.RegisterType<UpdateCheck>().As<IUpdateCheck>().IfNotRegistered(typeof(IUpdateCheck)).SingleInstance();
			// Because it is registered as IStartable, Autofac creates and starts it when the
			// container is built, even though no other type asks for it.
			builder.RegisterType<UpdateCheckManager>().As<IStartable>().SingleInstance();
			
			builder.RegisterType<LastRenderedDocumentProvider>().As<ILastRenderedDocumentProvider>().IfNotRegistered(typeof(ILastRenderedDocumentProvider)).SingleInstance();

			// AutoActivate makes Autofac build the updater as soon as the container is built
			// rather than on first resolve.
			builder.RegisterType<ChaosStatisticsUpdater>().As<IChaosStatisticsUpdater>().IfNotRegistered(typeof(IChaosStatisticsUpdater)).SingleInstance().AutoActivate();
		}
	}
}
