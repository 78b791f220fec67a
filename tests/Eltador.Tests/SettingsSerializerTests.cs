/*
 * Checks SettingsSerializer in both directions. SettingsData is projected with SettingsProjector,
 * written to a JsonObject at version 4, and then read back from its string form. A version-1
 * document is upgraded on read. On writing, RecordFramesPerSecond is stored under the key
 * "FramesPerSecond". On reading, old values are mapped to new ones, dropped keys leave no entry,
 * and a new setting can appear that was never in the input.
 */
using Autofac;
using Eltador.App;
using Eltador.BasicTypes;
using Eltador.EltadorSettings;
using Xunit;

namespace Eltador.Tests;

public class SettingsSerializerTests
{
    [Fact]
    public void Settings_are_written_at_version_4_with_the_old_frame_rate_key_and_read_back_without_it()
    {
        using var container = Program.BuildContainer();
        var serializer = container.Resolve<SettingsSerializer>();
        var data = new SettingsData();
        data.Set(new Setting.AutoContrast { Value = true });
        data.Set(new Setting.RecordFramesPerSecond { Value = 60 });

        var json = serializer.SerializeToJsonObject(SettingsProjector.CreateProjection(data));

        Assert.Equal(4, (int)json["Version"]!);
        Assert.True((bool)json["Settings"]!["AutoContrast"]!["Value"]!);
        // The stored value is the integer of the FramesPerSecond._60 member rather than the raw
        // 60, and reading maps it back to 60.
        Assert.Equal((int)FramesPerSecond._60, (int)json["Settings"]!["FramesPerSecond"]!["Value"]!);
        var read = serializer.Deserialize(json.ToJsonString());
        // Keys are sorted by type name so the comparison does not depend on the dictionary's
        // order.
        Assert.Equal([typeof(Setting.AutoContrast), typeof(Setting.RecordFramesPerSecond)], read.AllData.Keys.OrderBy(t => t.Name));
        Assert.True(((Setting.AutoContrast)read.AllData[typeof(Setting.AutoContrast)]).Value);
        Assert.Equal(60u, ((Setting.RecordFramesPerSecond)read.AllData[typeof(Setting.RecordFramesPerSecond)]).Value);
    }

    [Fact]
    public void A_version_1_file_is_upgraded_and_its_obsolete_and_unknown_keys_are_skipped()
    {
        using var container = Program.BuildContainer();
        var json = """
            {"Version":1,"Settings":{"ArtisticMode":{"Value":2},"FramesPerSecond":{"Value":3},
             "TwoPointPerspectiveEnabled":{"Value":true},"NoSuchSetting":{"Value":1}}}
            """;

        var read = container.Resolve<SettingsSerializer>().Deserialize(json);

        // SurfaceDetail is absent from the input and appears only through the upgrade.
        // TwoPointPerspectiveEnabled and NoSuchSetting produce no entry.
        Assert.Equal([typeof(Setting.ArtisticMode), typeof(Setting.RecordFramesPerSecond), typeof(Setting.SurfaceDetail)],
            read.AllData.Keys.OrderBy(t => t.Name));
        // Stored value 2 for ArtisticMode is expected to read as ArtMode.WATERCOLOR, and
        // FramesPerSecond value 3 as 120.
        Assert.Equal(ArtMode.WATERCOLOR, ((Setting.ArtisticMode)read.AllData[typeof(Setting.ArtisticMode)]).Value);
        Assert.Equal(100f, ((Setting.SurfaceDetail)read.AllData[typeof(Setting.SurfaceDetail)]).Value);
        Assert.Equal(120u, ((Setting.RecordFramesPerSecond)read.AllData[typeof(Setting.RecordFramesPerSecond)]).Value);
    }
}
