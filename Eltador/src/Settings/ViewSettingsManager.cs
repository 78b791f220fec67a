/*
 * Applies a loaded scene to a renderer instance. Switching views first awaits the camera change,
 * then sets the sun, then pushes visual settings. Light presets are applied separately by removing
 * and re-adding each light by id. Unknown camera or sun subtypes throw. A missing renderer API
 * silently skips the step.
 */
using Eltador.EltadorSettings;
using Eltador.RendererApi;
using GlmSharp;
using static Eltador.RendererApi.EltadorAPI;

namespace Eltador.Settings;

public sealed class ViewSettingsManager
{
    private IRendererCameraSetterBase _cameraSetter;
    private readonly SceneDataImporter _sceneDataImporter;
    private readonly RendererSettingsUpdaterBase _settingsUpdater;

    public ViewSettingsManager(IRendererCameraSetterBase cameraSetter, SceneDataImporter sceneDataImporter,
                               RendererSettingsUpdaterBase settingsUpdater)
    {
        _cameraSetter = cameraSetter;
        _sceneDataImporter = sceneDataImporter;
        _settingsUpdater = settingsUpdater;
    }

    public async Task<SceneData> LoadSceneDataAsync(string fileName)
    {
        var sceneData = await _sceneDataImporter.ImportSceneDataAsync(fileName);
        // Converts a null deserialization result into an exception, so callers never receive null
        // scene data.
        return sceneData ?? throw new InvalidOperationException("Failed to load scene data.");
    }

    public async Task SwitchToViewAsync(IEltadorInstance eltador, ViewData view,
                                        SettingsProjection visualSettings,
                                        CameraTransitionFlags transitionFlags)
    {
        // The camera change is awaited before the sun and settings are applied. If it throws, the
        // later steps are skipped.
        await ApplyCameraAsync(eltador, view.Camera, transitionFlags);
        ApplySunPosition(eltador, view.SunPosition);
        ApplyVisualSettings(eltador, visualSettings);
    }

    private async Task ApplyCameraAsync(IEltadorInstance eltador, CameraData cameraData,
                                        CameraTransitionFlags transitionFlags)
    {
        // A null camera falls back to default (all-zero) position and orientation, and the setter
        // is still called. Doubles are narrowed to floats here.
        var camera = new CameraParams
        {
            Position = (vec3)(cameraData?.Position ?? default(dvec3)),
            Orientation = (quat)(cameraData?.Orientation ?? default(dquat)),
        };

        if (cameraData is PerspectiveCameraData perspective)
        {
            camera.SetFov((float)perspective.FovAngle);
            camera.SetFovType(perspective.FovOrientation.ToFovType());
            camera.ProjectionType = ProjectionType.Perspective;
            camera.TwoPoint = perspective.IsTwoPointPerspective;
        }
        else if (cameraData is OrthogonalCameraData ortho)
        {
            camera.ProjectionType = ProjectionType.Orthographic;
            camera.OrthoWindow = (vec4)ortho.OrthoWindow;
        }
        else if (cameraData != null)
        {
            // Unknown camera subclasses throw before anything is sent to the renderer.
            throw new NotSupportedException("Unsupported camera type.");
        }

        await _cameraSetter.SetAsync(eltador, camera, transitionFlags);
    }

    private static void ApplySunPosition(IEltadorInstance eltador, SunPositionData sunPosition)
    {
        // The API scope is disposed when the method returns, including the early return below.
        using var apiScope = eltador.BeginApiScope();

        if (!apiScope.TryGetSunAndLocationApi(out var sunAndLocationApi))
        {
            return;
        }

        switch (sunPosition)
        {
            case ExplicitSunPositionData explicitSun:
                // An explicit sun is sent with a default-constructed ProjectLocation, so location
                // fields are left at their defaults.
                sunAndLocationApi.SetExplicitSun(new ProjectLocation(),
                                                 new ExplicitSunPosition
                                                 {
                                                     Altitude = explicitSun.Altitude,
                                                     Azimuth = explicitSun.Azimuth
                                                 });
                break;
            case PlaceAndTimeSunPositionData placeAndTimeSun:
                // DateTime drops the offset; the offset travels separately as TimeZone, e.g.
                // +05:30 becomes 5.5 hours.
                sunAndLocationApi.SetDateAndTime(placeAndTimeSun.LocalTime.DateTime);
                sunAndLocationApi.SetProjectLocation(new ProjectLocation
                                                     {
                                                         Latitude = placeAndTimeSun.Latitude,
                                                         Longitude = placeAndTimeSun.Longitude,
                                                         NorthAngle = placeAndTimeSun.NorthAngle,
                                                         TimeZone = placeAndTimeSun.LocalTime.Offset.TotalHours
                                                     });
                break;
            default:
                // A null sun position leaves the renderer's sun unchanged.
                if (sunPosition != null)
                {
                    throw new NotSupportedException("Unsupported sun position type.");
                }

                break;
        }
    }

    private void ApplyVisualSettings(IEltadorInstance eltador, SettingsProjection visualSettings)
    {
        // The lookup is passed as a method group, so the updater reads values lazily from the same
        // settings data.
        _settingsUpdater.ApplySettings(eltador, visualSettings.SettingsData.AllData,
                                       visualSettings.SettingsData.GetValueOrDefault);
    }

    public static void ApplyLightPreset(IEltadorInstance eltador, LightPresetData lightPreset)
    {
        // A null preset or one with no lights returns without opening an API scope.
        if (lightPreset is not { Lights.Count: > 0 })
        {
            return;
        }

        using var apiScope = eltador.BeginApiScope();

        if (!apiScope.TryGetWorldApi(out var worldApi))
        {
            return;
        }

        try
        {
            foreach (var (lightId, light) in lightPreset.Lights)
            {
                var (shapeParam1, shapeParam2) = GetLightShapeParameters(light);
                
                // A missing Color yields all-zero components, alpha included. Missing intensity or
                // angle becomes 0.
                var lightParams = new LightParams
                {
                    x = (float)light.Position.x,
                    y = (float)light.Position.y,
                    z = (float)light.Position.z,
                    red = (float)(light.Color?.r ?? 0),
                    green = (float)(light.Color?.g ?? 0),
                    blue = (float)(light.Color?.b ?? 0),
                    alpha = (float)(light.Color?.a ?? 0),
                    lightShape = (LightShape)light.Shape,
                    lightDistribution = (LightDistribution)light.Distribution,
                    visibleInReflections = light.IsVisibleInReflections ?? true,
                    lightIntensity = light.IsHidden ? 0 : (light.Intensity ?? 0),
                    beamAngle = light.Angle ?? 0,
                    rotation = light.Rotation,
                    shapeParam1 = shapeParam1,
                    shapeParam2 = shapeParam2,
                    lightProfilePath = light.LightProfilePath
                };

                // Removing first makes the add a replacement when the id already exists.
                worldApi.RemoveLight(lightId);
                worldApi.AddLight(lightId, ref lightParams);
            }
        }
        finally
        {
            // The world is updated even if a light fails midway. Lights added before the failure
            // still take effect, and the exception still propagates.
            worldApi.UpdateWorld(null);
        }
    }
    
    /// <summary>
    /// Point and circle use diameter: a radius of 0.5 gives shapeParam1 = 1. Line uses length, and
    /// rect uses width then length. Any other shape gives 0, 0.
    /// </summary>
    private static (float shapeParam1, float shapeParam2) GetLightShapeParameters(LightPropertiesData light)
    {
        var shapeParam1 = light.Shape switch
        {
            LightPropertiesData.LightShape.POINT => (light.Radius ?? 0) * 2,
            LightPropertiesData.LightShape.LINE => light.Length ?? 0,
            LightPropertiesData.LightShape.RECT => light.Width ?? 0,
            LightPropertiesData.LightShape.CIRCLE => (light.Radius ?? 0) * 2,
            _ => 0
        };
        
        var shapeParam2 = light.Shape == LightPropertiesData.LightShape.RECT ? light.Length ?? 0 : 0;

        return (shapeParam1, shapeParam2);
    }
}
