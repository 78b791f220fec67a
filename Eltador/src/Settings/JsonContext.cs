using System.Text.Json.Serialization;
using Eltador.BasicTypes;
using Eltador.EltadorSettings;
using Eltador.Settings.Styling;
using Eltador.ViewModels.BimTrack;
using Eltador.ViewModels.Collaboration;
using Eltador.ViewModels.PaperModel;
using GlmSharp;

namespace Eltador.Settings;

/// <summary>
/// Source-generated JSON metadata for the scene data and the settings. A setting's value is written
/// through <see cref="ISingleValueObject.Value"/> as an object, so every value type a setting holds
/// is listed; enums named like a setting class take another property name.
/// </summary>
[JsonSourceGenerationOptions(Converters = [typeof(DVec3Converter), typeof(DVec4Converter), typeof(DQuatConverter)])]
[JsonSerializable(typeof(SceneData))]
[JsonSerializable(typeof(ViewData[]))]
[JsonSerializable(typeof(Dictionary<Guid, SettingsProjection>))]
[JsonSerializable(typeof(Dictionary<Guid, LightPresetData>))]
[JsonSerializable(typeof(Guid))]
[JsonSerializable(typeof(CameraData))]
[JsonSerializable(typeof(SunPositionData))]
[JsonSerializable(typeof(dvec3))]
[JsonSerializable(typeof(dvec4))]
[JsonSerializable(typeof(dquat))]
[JsonSerializable(typeof(ISingleValueObject))]
[JsonSerializable(typeof(Setting.SurfaceDetail))]
[JsonSerializable(typeof(Setting.RecordFramesPerSecond))]
[JsonSerializable(typeof(Setting.FramesPerSecond))]
[JsonSerializable(typeof(bool))]
[JsonSerializable(typeof(int))]
[JsonSerializable(typeof(uint))]
[JsonSerializable(typeof(float))]
[JsonSerializable(typeof(double))]
[JsonSerializable(typeof(string))]
[JsonSerializable(typeof(ArtMode))]
[JsonSerializable(typeof(SketchPalettes))]
[JsonSerializable(typeof(BitrateMode))]
[JsonSerializable(typeof(TelemetryMode))]
[JsonSerializable(typeof(ProjectionModes))]
[JsonSerializable(typeof(ThemeOption))]
[JsonSerializable(typeof(AssetSourceType))]
[JsonSerializable(typeof(ArtisticOutlines), TypeInfoPropertyName = "ArtisticOutlinesValue")]
[JsonSerializable(typeof(BasicTypes.FramesPerSecond), TypeInfoPropertyName = "FramesPerSecondValue")]
[JsonSerializable(typeof(MaterialSelection), TypeInfoPropertyName = "MaterialSelectionValue")]
[JsonSerializable(typeof(PanoramaResolution), TypeInfoPropertyName = "PanoramaResolutionValue")]
[JsonSerializable(typeof(RenderQuality), TypeInfoPropertyName = "RenderQualityValue")]
[JsonSerializable(typeof(RenderingStyle), TypeInfoPropertyName = "RenderingStyleValue")]
[JsonSerializable(typeof(ScreenshotResolution), TypeInfoPropertyName = "ScreenshotResolutionValue")]
[JsonSerializable(typeof(StereoMode), TypeInfoPropertyName = "StereoModeValue")]
[JsonSerializable(typeof(BimTrackProjectId), TypeInfoPropertyName = "BimTrackProjectIdValue")]
[JsonSerializable(typeof(CollaborationIssuesSource), TypeInfoPropertyName = "CollaborationIssuesSourceValue")]
[JsonSerializable(typeof(PaperModelFilterCategories), TypeInfoPropertyName = "PaperModelFilterCategoriesValue")]
[JsonSerializable(typeof(PaperModelFilterType), TypeInfoPropertyName = "PaperModelFilterTypeValue")]
internal partial class JsonContext : JsonSerializerContext
{
}
