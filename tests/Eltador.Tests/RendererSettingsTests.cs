/*
 * Drives the program's renderer settings updater and camera setter against the container's
 * EltadorInstance and checks what reaches it. Results are read from the console variable values in
 * renderer.Settings.Values and the calls recorded in renderer.Camera.Calls. Apply wraps setting
 * objects in a SettingsData and passes the whole set to ApplySettings. The camera tests cover
 * aggregation contexts, which batch SetAsync calls into one camera call, and the flags sent for
 * orthographic projection.
 */
using System.Globalization;
using Autofac;
using Eltador.App;
using Eltador.EltadorSettings;
using Eltador.RendererApi;
using Eltador.Settings;
using GlmSharp;
using Xunit;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.Tests;

public class RendererSettingsTests
{
    /// <summary>
    /// Each setting is stored under its runtime type; the updater gets all the data together with
    /// GetValueOrDefault to look values up.
    /// </summary>
    private static void Apply(IContainer container, EltadorInstance renderer, params ISingleValueObject[] settings)
    {
        var data = new SettingsData();
        foreach (var setting in settings)
            data.Set(setting.GetType(), setting);
        container.Resolve<RendererSettingsUpdaterBase>().ApplySettings(renderer, data.AllData, data.GetValueOrDefault);
    }

    [Fact]
    public void Visual_settings_reach_the_renderer_as_console_variables_and_one_camera_change()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();

        Apply(container, renderer,
            new Setting.AutoContrast { Value = true },
            new Setting.Saturation { Value = 50 },
            new Setting.HorizonRotation { Value = 90 },
            new Setting.LightViewAuto { Value = false },
            new Setting.ExposureBrightness { Value = 80 },
            new Setting.FieldOfView { Value = 90 });

        var values = renderer.Settings.Values;
        // Booleans are sent as "1" or "0", and a Saturation of 50 arrives as "0.5".
        Assert.Equal("1", values["r_postAutoContrast"]);
        Assert.Equal("0.5", values["r_postSaturation"]);
        // One HorizonRotation of 90 sets both values: "0.25", which is 90 / 360, for the plate and
        // "90" for the skybox.
        Assert.Equal(("0.25", "90"), (values["r_horizonPlateRotation"], values["r_skyboxRotation"]));
        Assert.Equal(("500", "90000"), (values["r_lightViewScaleMin"], values["r_lightViewScaleMax"]));
        // The exposure and field-of-view settings together produce exactly one camera call.
        var (camera, _) = Assert.Single(renderer.Camera.Calls);
        Assert.Equal(CameraFlags.Exposure | CameraFlags.Fov | CameraFlags.FovType, camera.ActiveFields);
        // ExposureBrightness 80 arrives as an exposure of 0.8 and FieldOfView 90 as π/2 radians,
        // both compared to five decimals.
        Assert.Equal(0.8f, camera.Exposure, 5);
        Assert.Equal(MathF.PI / 2, camera.Fov, 5);

        // The wind direction is sent with a decimal point, whatever the culture writes.
        var culture = CultureInfo.CurrentCulture;
        // German formatting writes a decimal comma, so applying the setting under it shows whether
        // the value is formatted independently of the culture.
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
        try
        {
            Apply(container, renderer, new Setting.WindDirectionAngle { Value = 60 });
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
        }
        // An angle of 60 gives (cos 60°, 0, sin 60°) = (0.5, 0, 0.8660254).
        Assert.Equal("0.5, 0, 0.8660254", values["g_windDirection"]);
    }

    [Fact]
    public void The_clear_marker_turns_the_plate_off_a_shipped_texture_becomes_it_and_an_existing_skybox_file_replaces_it()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        var texture = Path.Combine(AppContext.BaseDirectory, "Data", "Horizons", "whiteGround.png");
        // Provides a skybox file path; the using disposes it when the test ends.
        using var skybox = new SceneFile("");

        // The [Clear] marker turns r_horizonPlate off.
        Apply(container, renderer, new Setting.HorizonSource { Value = "[Clear]" });
        Assert.Equal("0", renderer.Settings.Values["r_horizonPlate"]);

        // An unset HorizonSource resolves to the shipped whiteGround.png under the app's
        // Data/Horizons folder and turns skybox-from-file off.
        Apply(container, renderer, new Setting.HorizonSource());
        Assert.Equal(("1", texture, "0"), (renderer.Settings.Values["r_horizonPlate"], renderer.Settings.Values["r_horizonPlateTexture"], renderer.Settings.Values["r_skyBoxFromFile"]));

        // [Skybox] with a skybox file turns the plate off and sends only the file name, not the
        // full path.
        Apply(container, renderer, new Setting.HorizonSource { Value = "[Skybox]" }, new Setting.SkyboxFile { Value = skybox.Path });
        Assert.Equal(("0", Path.GetFileName(skybox.Path), "1"), (renderer.Settings.Values["r_horizonPlate"], renderer.Settings.Values["r_skyboxFile"], renderer.Settings.Values["r_skyBoxFromFile"]));
    }

    [Fact]
    public async Task An_aggregation_context_sends_the_collected_changes_as_one_camera()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        var setter = container.Resolve<IRendererCameraSetterBase>();

        // While the context is open, SetAsync returns Aggregated and nothing reaches the renderer
        // until UpdateCameraAsync.
        var context = setter.OpenCameraAggregationContext(renderer);
        Assert.Equal(SetCameraResult.Aggregated, await setter.SetAsync(renderer, new CameraParams { Position = new vec3(1, 2, 3) }, CameraTransitionFlags.InterpolatePosition));
        Assert.Equal(SetCameraResult.Aggregated, await setter.SetAsync(renderer, new CameraParams { Exposure = 0.5f }));
        Assert.Empty(renderer.Camera.Calls);
        Assert.Equal(SetCameraResult.Complete, await context.UpdateCameraAsync());

        // The two calls merge into one camera with both fields set and the transition flags given
        // with the first call.
        var (camera, flags) = Assert.Single(renderer.Camera.Calls);
        Assert.Equal(CameraFlags.Position | CameraFlags.Exposure, camera.ActiveFields);
        Assert.Equal((new vec3(1, 2, 3), 0.5f, CameraTransitionFlags.InterpolatePosition), (camera.Position, camera.Exposure, flags));
        // A context sends only once; a second update throws InvalidOperationException.
        await Assert.ThrowsAsync<InvalidOperationException>(() => context.UpdateCameraAsync());
    }

    [Fact]
    public async Task Orthographic_projection_keeps_the_renderers_window_unless_one_is_given_and_stays_on()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        var setter = container.Resolve<IRendererCameraSetterBase>();

        await setter.SetAsync(renderer, new CameraParams { ProjectionType = ProjectionType.Orthographic }, CameraTransitionFlags.InterpolatePosition);
        var context = setter.OpenCameraAggregationContext(renderer);
        await setter.SetAsync(renderer, new CameraParams { Position = new vec3(4, 5, 6) });
        await context.UpdateCameraAsync();

        // Both the direct call and the aggregated call carry NoOrthoWindow instead of the flags
        // passed in. The later camera, which set only a position, still uses orthographic
        // projection.
        Assert.Equal(2, renderer.Camera.Calls.Count);
        Assert.All(renderer.Camera.Calls, c => Assert.Equal(CameraTransitionFlags.NoOrthoWindow, c.Flags));
        Assert.Equal(ProjectionType.Orthographic, renderer.Camera.Calls[1].Camera.ProjectionType);
        Assert.Equal(ProjectionType.Orthographic, renderer.Camera.Current.ProjectionType);
    }
}
