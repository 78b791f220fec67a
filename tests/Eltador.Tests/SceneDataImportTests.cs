/*
 * Checks that scene-data JSON loaded through the container's ViewSettingsManager yields its views,
 * cameras, sun positions, visual-settings presets and light presets. It also checks that versions
 * 1 and 2 are converted on load and version 4 is refused. Each test builds its own container. Each
 * load writes the shipped JSON, with its version number rewritten, to a temporary SceneFile.
 */
using Autofac;
using Eltador.App;
using Eltador.EltadorSettings;
using Eltador.Settings;
using Xunit;

namespace Eltador.Tests;

public class SceneDataImportTests
{
    /// <summary>
    /// The await sits inside the using scope, so the temporary file is deleted only after
    /// LoadSceneDataAsync has finished reading it.
    /// </summary>
    private static async Task<SceneData> LoadAsync(IContainer container, string json)
    {
        using var file = new SceneFile(json);
        return await container.Resolve<ViewSettingsManager>().LoadSceneDataAsync(file.Path);
    }

    [Fact]
    public async Task A_scene_data_file_loads_its_views_visual_settings_and_light_presets()
    {
        using var container = Program.BuildContainer();

        var sceneData = await LoadAsync(container, SceneFile.WithVersion(3));

        Assert.Equal(["Noon Close", "Evening + Sun (Favorite)", "No Sun", "WithVisualSettings"], sceneData.Views.Select(v => v.Name));
        var camera = Assert.IsType<PerspectiveCameraData>(sceneData.Views[0].Camera);
        Assert.Equal(-6.749692440032958, camera.Position.x);
        Assert.Equal(52.533, Assert.IsType<PlaceAndTimeSunPositionData>(sceneData.Views[0].SunPosition).Latitude);
        // Views[3] carries a visual-settings preset id, which GetVisualSettings resolves to the
        // preset whose settings are checked.
        var settings = sceneData.GetVisualSettings(sceneData.Views[3].VisualSettingsPreset).SettingsData.AllData;
        Assert.Equal("[Skybox]", ((Setting.HorizonSource)settings[typeof(Setting.HorizonSource)]).Value);
        Assert.Equal(["Default Lights", "Preset 2"], sceneData.LightPresets.Values.Select(p => p.Name));
        // LightPresets is keyed by the view's LightPreset id; Lights[2] is the entry under key 2.
        Assert.Equal(0.1f, sceneData.LightPresets[sceneData.Views[3].LightPreset].Lights[2].Radius);
    }

    [Fact]
    public async Task Older_versions_are_converted_and_newer_ones_refused()
    {
        using var container = Program.BuildContainer();

        var version1 = await LoadAsync(container, SceneFile.WithVersion(1));
        var version2 = await LoadAsync(container, SceneFile.WithVersion(2));

        // Version 1 stored the sun's latitude in radians.
        Assert.Equal(52.533 / Math.PI * 180.0, ((PlaceAndTimeSunPositionData)version1.Views[0].SunPosition).Latitude, 9);
        // Version 1 data puts its light preset under the Guid.Empty key, and that preset keeps
        // both of its lights.
        Assert.Equal(2, version1.LightPresets[Guid.Empty].Lights.Count);
        // Version 2 light presets keep their names but lose their lights.
        Assert.Equal("Preset 2", version2.LightPresets[version2.Views[3].LightPreset].Name);
        Assert.All(version2.LightPresets.Values, p => Assert.Empty(p.Lights));
        // ThrowsAnyAsync also accepts any exception derived from NotSupportedException.
        await Assert.ThrowsAnyAsync<NotSupportedException>(() => LoadAsync(container, SceneFile.WithVersion(4)));
    }
}
