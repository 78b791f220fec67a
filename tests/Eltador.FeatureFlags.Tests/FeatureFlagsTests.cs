/*
 * Tests feature flags as the application's container wires them, against a flags file under a
 * temporary HOME. It covers enabling and disabling through the writer, the events raised and what
 * is written to the file. It also covers which flags take effect at once, at the next start or not
 * at all, pickup of outside edits and of removal of the file, conditional Autofac registrations,
 * and the developer props file. A module initializer sets HOME before any program type loads. The
 * helper resets the file before each container is built, and tests run one after another because
 * they share that file.
 */
using System.Runtime.CompilerServices;
using Autofac;
using Eltador.App;
using Eltador.FeatureFlags;
using Eltador.FeatureFlags.Extensions;
using Eltador.FileSystem;
using Xunit;

// The tests share the one flags file of the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Eltador.FeatureFlags.Tests;

public class FeatureFlagsTests
{
    /// <summary>
    /// Upper bound for each wait on a FeatureChanged event that a file change should raise.
    /// </summary>
    private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

    /// <summary>
    /// The flags folder is resolved once per process, so HOME points at a temporary folder before any
    /// type of the program is touched.
    /// </summary>
    [ModuleInitializer]
    internal static void UseTemporaryHome()
    {
        var home = Directory.CreateTempSubdirectory("eltador-flags-home-").FullName;
        Environment.SetEnvironmentVariable("HOME", home);
        // XDG_DATA_HOME is cleared so the folder follows HOME, as the StartsWith check in the
        // first test expects.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
        // The temporary home is removed only when the process exits, after all tests.
        AppDomain.CurrentDomain.ProcessExit += (_, _) => Directory.Delete(home, recursive: true);
    }

    private static string FlagsFile => Path.Combine(FeatureFlagProviderBase.UserConfigurationDirectoryPath, "featureFlags.json");

    /// <summary>
    /// Deletes the flags file and writes flagsJson if given, then builds the container, so each
    /// test starts from a known file. With no file, every flag starts off.
    /// </summary>
    private static IContainer BuildContainer(string? flagsJson = null)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(FlagsFile)!);
        File.Delete(FlagsFile);
        if (flagsJson is not null)
            File.WriteAllText(FlagsFile, flagsJson);
        return Program.BuildContainer();
    }

    [Fact]
    public void Enabled_flags_are_written_and_follow_their_configuration_time()
    {
        using (var container = BuildContainer())
        {
            var flags = container.Resolve<IFeatureFlagProvider>();
            var writer = container.Resolve<IFeatureFlagWriter>();
            // Nine flags are defined, and none is on without a file.
            Assert.Equal(9, flags.Features.Count);
            Assert.DoesNotContain(flags.Features, f => f.IsEnabled);
            Assert.StartsWith(Environment.GetEnvironmentVariable("HOME")!, FlagsFile);

            var featuresChanged = 0;
            var productPrompts = new List<bool>();
            writer.FeaturesChanged += (_, _) => featuresChanged++;
            flags.ProductPrompts.FeatureChanged += (_, e) => productPrompts.Add(e.IsEnabled);

            // The first call changes three flags and raises FeaturesChanged once; the second
            // changes nothing and raises nothing, so the count stays at 1.
            writer.EnableFeatures(flags.ProductPrompts, flags.SceneModel, flags.CloudLicensing);
            writer.EnableFeatures(flags.ProductPrompts);

            Assert.Equal(1, featuresChanged);
            Assert.Equal([true], productPrompts);
            // ProductPrompts takes effect at once and raises FeatureChanged with true. SceneModel
            // is recorded by the writer and saved by Id, but stays off in this provider until the
            // next start. CloudLicensing stays off, and its define name is written to the file.
            Assert.True(flags.ProductPrompts.IsEnabled);
            Assert.False(flags.NewWindowEmbedding.IsEnabled);
            Assert.False(flags.SceneModel.IsEnabled);
            Assert.True(writer.IsEnabled(flags.SceneModel));
            Assert.False(flags.CloudLicensing.IsEnabled);
            var json = File.ReadAllText(FlagsFile);
            Assert.Contains(flags.SceneModel.Id.ToString(), json);
            Assert.Contains("FEATURE_FLAG_CLOUD_LICENSING", json);

            // Disabling raises FeatureChanged with false and removes the flag's Id from the file.
            writer.DisableFeatures(flags.ProductPrompts);
            Assert.Equal([true, false], productPrompts);
            Assert.DoesNotContain(flags.ProductPrompts.Id.ToString(), File.ReadAllText(FlagsFile));
        }

        // A new start reads the start-up flag from the file; a compile-time flag stays off.
        using (var container = Program.BuildContainer())
        {
            // Program.BuildContainer is called directly rather than the helper, so the file
            // written above is kept for this second start.
            var flags = container.Resolve<IFeatureFlagProvider>();
            Assert.True(flags.SceneModel.IsEnabled);
            Assert.False(flags.CloudLicensing.IsEnabled);
            Assert.False(flags.ProductPrompts.IsEnabled);
        }
    }

    [Fact]
    public void An_outside_edit_or_removal_of_the_file_is_picked_up()
    {
        // The file holds the JSON literal null, which must load with no flag enabled.
        using var container = BuildContainer("null");
        var flags = container.Resolve<IFeatureFlagProvider>();
        Assert.False(flags.ProductPrompts.IsEnabled);

        // Each FeatureChanged releases the semaphore once, so each Wait below takes exactly one
        // change.
        using var changed = new SemaphoreSlim(0);
        flags.ProductPrompts.FeatureChanged += (_, _) => changed.Release();

        // With $$ the single braces are plain JSON and {{...}} inserts the flag Id.
        var enabled = $$"""{"FeatureFlags":[{"Id":"{{flags.ProductPrompts.Id}}","Name":"Product Prompts"}]}""";
        File.WriteAllText(FlagsFile, enabled);
        Assert.True(changed.Wait(Timeout), "the edit was not picked up");
        Assert.True(flags.ProductPrompts.IsEnabled);

        // Deleting the file counts as a change that turns the flag back off.
        File.Delete(FlagsFile);
        Assert.True(changed.Wait(Timeout), "the removal was not picked up");
        Assert.False(flags.ProductPrompts.IsEnabled);

        // A half-written file is passed over, and later edits are still picked up.
        File.WriteAllText(FlagsFile, """{"FeatureFlags":[""");
        // The pause separates the two writes, so the broken content can be read on its own before
        // the valid file replaces it.
        Thread.Sleep(500);
        File.WriteAllText(FlagsFile, enabled);
        Assert.True(changed.Wait(Timeout), "the edit after a half-written file was not picked up");
        Assert.True(flags.ProductPrompts.IsEnabled);
    }

    [Fact]
    public void A_registration_made_with_OnlyIfFeatureEnabled_is_present_only_when_its_flag_is_on()
    {
        using var container = BuildContainer();
        var flags = container.Resolve<IFeatureFlagProvider>();
        // ProductPrompts is on at once, while CloudLicensing stays off in this provider as in the
        // first test, so only the "prompts" registration is made.
        container.Resolve<IFeatureFlagWriter>().EnableFeatures(flags.ProductPrompts, flags.CloudLicensing);

        using var scope = container.BeginLifetimeScope(builder =>
        {
            builder.RegisterType<object>().Named<object>("prompts").OnlyIfFeatureEnabled(f => f.ProductPrompts);
            builder.RegisterType<object>().Named<object>("licensing").OnlyIfFeatureEnabled(f => f.CloudLicensing);
            builder.RegisterType<object>().Named<object>("embedding").OnlyIfFeatureEnabled(f => f.NewWindowEmbedding);
        });

        Assert.True(scope.IsRegisteredWithName<object>("prompts"));
        Assert.False(scope.IsRegisteredWithName<object>("licensing"));
        Assert.False(scope.IsRegisteredWithName<object>("embedding"));
    }

    [Fact]
    public void The_developer_props_file_follows_the_flags()
    {
        using var container = BuildContainer();
        var flags = container.Resolve<IFeatureFlagProvider>();
        var writer = container.Resolve<IFeatureFlagWriter>();
        var props = Path.Combine(FeatureFlagProviderBase.UserConfigurationDirectoryPath, "featureFlags.props");
        // Built over the writer and the file system provider; the test expects it to rewrite
        // featureFlags.props beside the flags file whenever the writer's flags change.
        using var developerWriter = new DeveloperFeatureFlagWriter(writer, container.Resolve<IFileSystemProvider>());

        writer.EnableFeatures(flags.CloudLicensing, flags.Rhino9, flags.ProductPrompts);
        var text = File.ReadAllText(props);
        // Only CloudLicensing and Rhino9 appear as define constants, in that order, added to the
        // existing $(DefineConstants); ProductPrompts, though enabled, adds no constant.
        Assert.Contains("<DefineConstants>$(DefineConstants);FEATURE_FLAG_CLOUD_LICENSING;FEATURE_FLAG_RHINO9</DefineConstants>", text);

        writer.DisableFeatures(flags.CloudLicensing);
        // After disabling, the constant for CloudLicensing must be gone from the props file.
        Assert.DoesNotContain("FEATURE_FLAG_CLOUD_LICENSING", File.ReadAllText(props));
    }
}
