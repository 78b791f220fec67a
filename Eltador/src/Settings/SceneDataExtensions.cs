/*
 * Helpers that pair each view with its visual-settings preset and map camera enums to renderer
 * enums. A missing preset never fails: callers get an empty SettingsProjection instead.
 */
using Eltador.EltadorSettings;
using Eltador.RendererApi;

namespace Eltador.Settings;

public static class SceneDataExtensions
{
    /// <summary>
    /// Yields views lazily in their stored order, so preset lookups happen only as the sequence is
    /// enumerated.
    /// </summary>
    public static IEnumerable<(ViewData View, SettingsProjection? VisualSettings)> EnumerateViews(
        this SceneData sceneData)
    {
        foreach (var view in sceneData.Views)
        {
            if (sceneData.VisualSettingsPresets.TryGetValue(view.VisualSettingsPreset, out var settings))
            {
                yield return (view, settings);
            }
            else
            {
                // An unknown preset id falls back to a fresh, empty projection, so the element is
                // never null in practice.
                yield return (view, new SettingsProjection());
            }
        }
    }

    /// <summary>
    /// Both a null id and an id absent from the dictionary produce an empty projection.
    /// </summary>
    public static SettingsProjection GetVisualSettings(this SceneData sceneData, Guid? presetId)
    {
        return presetId is { } id &&
            sceneData.VisualSettingsPresets.TryGetValue(id, out var settings) ?
            settings :
            new SettingsProjection();
    }

    /// <summary>
    /// Any orientation value outside the two named members throws rather than picking a default.
    /// </summary>
    public static EltadorAPI.FovType ToFovType(this PerspectiveCameraData.FieldOfViewOrientation orientation)
    {
        return orientation switch
        {
            PerspectiveCameraData.FieldOfViewOrientation.Horizontal => EltadorAPI.FovType.Horizontal,
            PerspectiveCameraData.FieldOfViewOrientation.Vertical => EltadorAPI.FovType.Vertical,
            _ => throw new ArgumentOutOfRangeException(nameof(orientation), orientation, null)
        };
    }
}
