/*
 * Drives ViewSettingsManager against the container's EltadorInstance and inspects what that
 * instance recorded: camera calls, sun location and time, renderer setting strings, world lights
 * and the world update count. The first test loads the version-3 scene file and switches to view 3
 * with its own visual-settings preset and no camera transition flags. It then checks the first
 * recorded camera and the resulting sun and settings state. The second test applies one hand-built
 * light preset twice through the static ApplyLightPreset.
 */
using Autofac;
using Eltador.App;
using Eltador.RendererApi;
using Eltador.Settings;
using GlmSharp;
using Xunit;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.Tests;

public class ViewSettingsManagerTests
{
    [Fact]
    public async Task Switching_to_a_view_sets_its_camera_sun_and_visual_settings()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        var manager = container.Resolve<ViewSettingsManager>();
        using var file = new SceneFile(SceneFile.WithVersion(3));
        var sceneData = await manager.LoadSceneDataAsync(file.Path);
        var view = sceneData.Views[3];

        await manager.SwitchToViewAsync(renderer, view, sceneData.GetVisualSettings(view.VisualSettingsPreset), CameraTransitionFlags.None);

        // Calls[0] is the first camera call the renderer recorded during the switch.
        var camera = renderer.Camera.Calls[0].Camera;
        Assert.Equal(new vec3(1.887637138366699f, 1.5303373336791992f, 4.478362560272217f), camera.Position);
        Assert.Equal((1.2151685f, FovType.Vertical, ProjectionType.Perspective), (camera.Fov, camera.FovType, camera.ProjectionType));
        var location = renderer.SunAndLocation.Location!.Value;
        Assert.Equal((52.533, 13.417, 1.0), (location.Latitude, location.Longitude, location.TimeZone));
        Assert.Equal(new DateTime(2025, 11, 8, 13, 30, 0), renderer.SunAndLocation.DateAndTime);
        // Renderer settings hold string values, so numbers are compared in their text form.
        Assert.Equal("6600", renderer.Settings.Values["r_postColorTemperature"]);
        Assert.Equal("0.002", renderer.Settings.Values["r_outlines"]);
    }

    [Fact]
    public void A_light_preset_replaces_its_lights_and_updates_the_world()
    {
        using var container = Program.BuildContainer();
        var renderer = container.Resolve<EltadorInstance>();
        var preset = new LightPresetData
        {
            Name = "Desk",
            Lights =
            {
                [7] = new LightPropertiesData
                {
                    Position = new dvec3(1, 2, 3), Color = new dvec4(1, 0.5, 0.25, 1), Intensity = 5, Width = 2, Length = 3,
                    Shape = LightPropertiesData.LightShape.RECT, Distribution = LightPropertiesData.LightDistribution.HEMISPHERICAL
                },
                [8] = new LightPropertiesData { Shape = LightPropertiesData.LightShape.POINT, Radius = 0.25f, Intensity = 5, IsHidden = true },
            }
        };

        ViewSettingsManager.ApplyLightPreset(renderer, preset);
        // The second application must replace the same keyed lights rather than add more, so the
        // key set stays {7, 8} while Updates counts both calls.
        ViewSettingsManager.ApplyLightPreset(renderer, preset);

        Assert.Equal([7u, 8u], renderer.World.Lights.Keys.Order());
        var rect = renderer.World.Lights[7];
        // A RECT light with HEMISPHERICAL distribution is expected as a Plane with Rectangular
        // distribution, with Width 2 and Length 3 carried into shapeParam1 and shapeParam2.
        Assert.Equal((LightShape.Plane, LightDistribution.Rectangular, 2f, 3f), (rect.lightShape, rect.lightDistribution, rect.shapeParam1, rect.shapeParam2));
        Assert.Equal((1f, 2f, 3f, 0.5f, 5f), (rect.x, rect.y, rect.z, rect.green, rect.lightIntensity));
        var point = renderer.World.Lights[8];
        // The hidden point light with Radius 0.25 is expected to have shapeParam1 0.5 and
        // lightIntensity 0 despite its Intensity of 5, while visibleInReflections is true.
        Assert.Equal((LightShape.Point, 0.5f, 0f, true), (point.lightShape, point.shapeParam1, point.lightIntensity, point.visibleInReflections));
        Assert.Equal(2, renderer.World.Updates);
    }
}
