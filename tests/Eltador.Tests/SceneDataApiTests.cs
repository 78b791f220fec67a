/*
 * Calls the scene data exports through unmanaged function pointers, as a native host would,
 * against a container-built headless renderer and a test scene file. Each export returns a Result
 * code. One test loads the scene, reads view and light preset counts and info into a stack buffer,
 * applies a view and a preset to the renderer by its handle, unloads, and runs the bundled
 * self-tests. The other runs the JSON converter self-test with console output captured and counts
 * its PASS and FAIL lines.
 */
using Autofac;
using Eltador.App;
using Eltador.RendererApi;
using Eltador.Settings.Native;
using Eltador.Settings.Tests;
using Xunit;
using Result = Eltador.Settings.Native.SceneDataApi.Result;

namespace Eltador.Tests;

/// <summary>
/// The native exports and the shipped self-test share the process-wide console and the exports' loaded scene, so
/// their tests stay in this one class and never run at the same time.
/// </summary>
public unsafe class SceneDataApiTests
{
    /// <summary>
    /// A view record is a 4-byte int, 512 UTF-16 characters of name and two more 4-byte ints: 4 +
    /// 1024 + 4 + 4 = 1036 bytes.
    /// </summary>
    private const int ViewInfoSize = 4 + 512 * 2 + 4 + 4;
    /// <summary>
    /// A light preset record is a 4-byte int and 512 UTF-16 characters: 4 + 1024 = 1028 bytes.
    /// </summary>
    private const int LightPresetInfoSize = 4 + 512 * 2;

    [Fact]
    public void The_exports_load_a_scene_and_apply_its_views_and_light_presets_to_the_hosts_renderer()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        renderer.StartHeadless(new StartupParameters());
        using var file = new SceneFile(SceneFile.WithVersion(3));
        // One stack buffer of the larger view size serves both kinds of info call.
        var info = stackalloc byte[ViewInfoSize];

        // fixed pins the path string so that a pointer to its UTF-16 characters can be passed.
        fixed (char* path = file.Path)
            Assert.Equal(Result.Success, ((delegate* unmanaged<nint, Result>)&SceneDataApi.LoadSceneData)((nint)path));
        // The version 3 scene file yields 4 views and 2 light presets, with preset 0 as the
        // initial one.
        Assert.Equal(4, ((delegate* unmanaged<int>)&SceneDataApi.GetViewCount)());
        Assert.Equal(2, ((delegate* unmanaged<int>)&SceneDataApi.GetLightPresetCount)());
        Assert.Equal(0, ((delegate* unmanaged<int>)&SceneDataApi.GetInitialLightPreset)());

        var getViewInfo = (delegate* unmanaged<int, nint, int, Result>)&SceneDataApi.GetViewInfo;
        Assert.Equal(Result.Success, getViewInfo(3, (nint)info, ViewInfoSize));
        // The first int matches the requested index 3, the name is read as a null-terminated
        // UTF-16 string at offset 4, and the last int sits at offset 1032.
        Assert.Equal((3, "WithVisualSettings", 1), (*(int*)info, new string((char*)(info + 4)), *(int*)(info + ViewInfoSize - 4)));
        // Index 4 is one past the last view, and a buffer one byte short gives InvalidBufferSize.
        Assert.Equal(Result.InvalidIndex, getViewInfo(4, (nint)info, ViewInfoSize));
        Assert.Equal(Result.InvalidBufferSize, getViewInfo(0, (nint)info, ViewInfoSize - 1));
        var getLightPresetInfo = (delegate* unmanaged<int, nint, int, Result>)&SceneDataApi.GetLightPresetInfo;
        Assert.Equal(Result.Success, getLightPresetInfo(1, (nint)info, LightPresetInfoSize));
        Assert.Equal("Preset 2", new string((char*)(info + 4)));

        var switchToView = (delegate* unmanaged<nint, int, SceneDataApi.CameraTransitionFlags, Result>)&SceneDataApi.SwitchToView;
        // SwitchToView takes the renderer's native handle and passes FlyToTarget through to the
        // single camera call; the view's visual settings also set the colour temperature.
        Assert.Equal(Result.Success, switchToView(renderer.Handle, 3, SceneDataApi.CameraTransitionFlags.FlyToTarget));
        Assert.Equal(CameraTransitionFlags.FlyToTarget, Assert.Single(renderer.Camera.Calls).Flags);
        Assert.Equal("6600", renderer.Settings.Values["r_postColorTemperature"]);
        Assert.Equal(Result.Success, ((delegate* unmanaged<nint, int, Result>)&SceneDataApi.ApplyLightPreset)(renderer.Handle, 1));
        // Preset 1 sets the third light's green to 0.5 and its intensity to 0.
        Assert.Equal((0.5f, 0f), (renderer.World.Lights[2].green, renderer.World.Lights[2].lightIntensity));

        Assert.Equal(Result.Success, ((delegate* unmanaged<Result>)&SceneDataApi.UnloadSceneData)());
        // After unloading, the view count is -1 and info calls report InvalidSceneData.
        Assert.Equal(-1, ((delegate* unmanaged<int>)&SceneDataApi.GetViewCount)());
        Assert.Equal(Result.InvalidSceneData, getViewInfo(0, (nint)info, ViewInfoSize));
        Assert.Equal(Result.Success, ((delegate* unmanaged<Result>)&SceneDataApi.TestJson)());
        // The renderer library of a developer machine is not here: the export reports it instead of ending the host.
        Assert.Equal(Result.Exception, ((delegate* unmanaged<Result>)&SceneDataApi.TestEltador)());
    }

    [Fact]
    public void The_shipped_json_self_test_passes_all_its_checks()
    {
        var output = new StringWriter();
        // Both console writers go to one StringWriter during the run and are restored in finally,
        // even if the self-test throws.
        var (standardOutput, standardError) = (Console.Out, Console.Error);
        Console.SetOut(output);
        Console.SetError(output);
        try
        {
            NativeJsonConverterTests.RunAllTests();
        }
        finally
        {
            Console.SetOut(standardOutput);
            Console.SetError(standardError);
        }

        var lines = output.ToString().Split('\n');
        Assert.Empty(lines.Where(l => l.StartsWith("---- FAIL:")));
        // Results are counted by line prefix: no FAIL line is allowed and exactly 22 PASS lines
        // are required.
        Assert.Equal(22, lines.Count(l => l.StartsWith("++++ PASS:")));
    }
}
