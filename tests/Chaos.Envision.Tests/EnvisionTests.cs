/*
 * Tests of the Envision integration service on a host where it is not installed. Each test builds
 * its own container under a temporary HOME that a module initializer sets before any test runs.
 * The service must report no installation and throw a fixed message on start. Licence access must
 * stay false both before and after a session begun without any licence.
 */
using System.Runtime.CompilerServices;
using Autofac;
using Chaos.Envision.Services;
using Eltador.App;
using Eltador.License.Services;
using Xunit;

namespace Chaos.Envision.Tests;

public class EnvisionTests
{
    /// <summary>
    /// The program resolves its paths from HOME: a temporary one is set once, before any test runs.
    /// </summary>
    [ModuleInitializer]
    internal static void SetHome() => Environment.SetEnvironmentVariable("HOME", Path.Combine(Path.GetTempPath(), $"eltador-envision-{Guid.NewGuid():N}"));

    [Fact]
    public void Off_windows_envision_is_not_installed_and_cannot_be_started()
    {
        using var container = Program.BuildContainer();
        var envision = container.Resolve<IEnvisionIntegrationService>();

        Assert.False(envision.IsEnvisionInstalled());
        // The test requires this exact message, with the reason appended after "Reason:".
        var error = Assert.Throws<StartEnvisionException>(() => envision.StartEnvision("/tmp/scene.vrscene"));
        Assert.Equal("Chaos Envision could not be started. Reason: Envision installation could not be found.", error.Message);
    }

    [Fact]
    public async Task A_refused_licence_gives_no_access_to_envision()
    {
        using var container = Program.BuildContainer();
        var envision = container.Resolve<IEnvisionIntegrationService>();
        Assert.False(envision.HasCurrentlyEngagedLicenseAccessToEnvision());

        // The session is disposed at the end of the test by await using. Its Error shows the
        // licence was refused, and access stays false afterwards.
        await using var session = await container.Resolve<IChaosSessionManager>().BeginSessionAsync(ProductId.Eltador);
        Assert.Equal(ChaosLicenseError.NoLicenseAtAll, session.Error);
        Assert.False(envision.HasCurrentlyEngagedLicenseAccessToEnvision());
    }
}
