/*
 * Registers the ULA account services in Autofac, each as a single instance per container. Settings
 * from UlaInfoProvider feed ChaosEnvironments. The API client is built by hand from the
 * unauthenticated HTTP provider, the token manager and an endpoint. Because that client is a
 * singleton, its port is read only once, when it is first resolved.
 */
using Autofac;
using Eltador.Accounts.Services;
using Eltador.Accounts.Services.Proxies;
using Eltador.Accounts.Ula;
using Eltador.Accounts.Ula.Client;
using Eltador.Accounts.Utils;
using Eltador.Authentication;
using Eltador.Account.Authentication;
using Eltador.FileSystem;
using Eltador.Integration;
using Eltador.Network;
using Chaos.WebServices.Endpoints;
using Chaos.WebServices;

namespace Eltador.Accounts;

public class UlaModule : Module
{
	protected override void Load(ContainerBuilder builder)
	{
		// IfNotRegistered keeps an ITimerFactory that was registered before this one.
		builder.RegisterType<NativeTimerFactory>()
			.As<ITimerFactory>()
			.IfNotRegistered(typeof(ITimerFactory))
			.SingleInstance();

		// Settings is null when the config file failed to load, so in that case a null backend URL
		// is passed in.
		builder.Register((IUlaInfoProvider provider, ILogger logger) => new ChaosEnvironments(provider.Settings?.Backend.Url, logger))
			.As<IChaosEnvironments>()
			.SingleInstance();

		builder.RegisterType<UlaTokenFactory>()
			.As<IUlaTokenFactory>()
			.SingleInstance();

		builder.RegisterType<UlaTokenManager>()
			.As<IUlaTokenManager>()
			.SingleInstance();

		builder.Register((context) =>
		{
			ILogger logger = context.Resolve<ILogger>();
			// Resolved by key so that the plain HttpProvider gets wrapped, not the one keyed
			// Authorization.Required.
			IHttpProvider httpProvider = context.ResolveKeyed<IHttpProvider>(Authorization.NotRequired);
			IUlaTokenManager ulaTokenManager = context.Resolve<IUlaTokenManager>();
			IChaosEnvironments environments = context.Resolve<IChaosEnvironments>();

			IEndpoint endpoint = environments.UseUlaEndpoint(context.Resolve<Eltador.FileSystem.IFileSystemProvider>(), logger);
			return new UlaApiClient(httpProvider, ulaTokenManager, endpoint);
		}).As<IUlaApiClient>().SingleInstance();

		builder.Register((IFileSystemProvider fileSystemProvider, ILogger logger) => new UlaInfoProvider(fileSystemProvider, logger))
			.As<IUlaInfoProvider>()
			.SingleInstance();

		builder.RegisterType<ChaosAccountManager>()
			.As<IChaosAccountManager>()
			.SingleInstance();

		// A single registration, so one instance serves both the default IHttpProvider and the
		// NotRequired key.
		builder.RegisterType<HttpProvider>()
			.As<IHttpProvider>()
			.Keyed<IHttpProvider>(Authorization.NotRequired)
			.SingleInstance();

		builder.RegisterType<ChaosAuthenticatedHttpProvider>()
			.As<IAuthenticateHttpProvider>()
			.Keyed<IHttpProvider>(Authorization.Required)
			.SingleInstance();

		builder.RegisterType<AuthenticationTokenProviderProxy>()
			.As<IAuthenticationTokenProvider>()
			.SingleInstance();

		builder.RegisterType<AuthenticationManagerProxy>()
			.As<IAuthenticationManager>()
			.SingleInstance();
	}
}
