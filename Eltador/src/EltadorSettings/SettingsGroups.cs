/*
 * Defines fixed sets of setting types that group settings by area: visual and camera output,
 * general application behaviour, collaboration, and entries that are no longer read. Membership is
 * by Type, so any set can serve as the scope of SettingsProjector.CreateProjection or
 * GetPartialProjection, which keep only entries and owned types found in that scope.
 * SettingsSerializer consults Obsolete by type name when reading stored settings. Each set is
 * built once, when the class is first used.
 */
using System;
using System.Collections.Generic;

namespace Eltador.EltadorSettings
{
    /// <summary>
    /// Predefined groups of settings.
    /// These groups are used e.g. for selecting settings for Presets.
    /// </summary>
    public static class SettingsGroups
    {
        /// <summary>
        /// Covers rendering style, lighting, sky, clouds, screenshot, recording and wind settings.
        /// It contains every type of Visual_Camera, so a Visual scope already includes the camera
        /// settings, and no type in it also appears in General. A Visual scope keeps
        /// RecordFramesPerSecond, from which SettingsSerializer writes a FramesPerSecond entry on
        /// every serialization, even though FramesPerSecond itself is not in this set.
        /// </summary>
        public static readonly ISet<Type> Visual = new HashSet<Type>
        {
            typeof(Setting.OutlineThickness),
            typeof(Setting.RenderingStyle),
            typeof(Setting.PaperModelFilterType),
            typeof(Setting.PaperModelFilterCategories),
            typeof(Setting.PaperModelFilterInstances),
            typeof(Setting.ArtisticMode),
            typeof(Setting.ArtisticOutlines),
            typeof(Setting.Jitter),
            typeof(Setting.ExtendedLines),
            typeof(Setting.Palette),
            typeof(Setting.HatchedShadows),
            typeof(Setting.SurfaceDetail),
            typeof(Setting.ColorGradient),
            typeof(Setting.BleedingColor),
            typeof(Setting.TransparentGlass),
            typeof(Setting.PolystyrolTransmission),
            typeof(Setting.LightViewAuto),
            typeof(Setting.LightViewMinimum),
            typeof(Setting.LightViewMaximum),
            typeof(Setting.AutoExposure),
            typeof(Setting.ExposureBrightness),
            typeof(Setting.DofStrength),
            typeof(Setting.DofAutoFocus),
            typeof(Setting.DofFocalPoint),
            typeof(Setting.FieldOfView),
            typeof(Setting.ProjectionMode),
            typeof(Setting.RenderQuality),
            typeof(Setting.AutoContrast),
            typeof(Setting.TonemapHighlights),
            typeof(Setting.TonemapShadows),
            typeof(Setting.Saturation),
            typeof(Setting.ColorTemperature),
            typeof(Setting.AmbientAmount),
            typeof(Setting.MotionBlur),
            typeof(Setting.LensflareIntensity),
            typeof(Setting.BloomIntensity),
            typeof(Setting.VignetteIntensity),
            typeof(Setting.ChromaticAberration),
            typeof(Setting.WhiteBackground),
            typeof(Setting.GodraysDensity),
            typeof(Setting.FogHeight),
            typeof(Setting.SunPower),
            typeof(Setting.StarsMoonPower),
            typeof(Setting.ShadowSharpness),
            typeof(Setting.MoonSize),
            typeof(Setting.LightBrightness),
            typeof(Setting.HorizonSource),
            typeof(Setting.HorizonRotation),
            typeof(Setting.SkyboxFile),
            typeof(Setting.SkyboxUseSunSpot),
            typeof(Setting.SkyboxNormalize),
            typeof(Setting.SkyboxNormalizeBrightness),
            typeof(Setting.CloudDensity),
            typeof(Setting.CloudVariety),
            typeof(Setting.CloudCirrusAmount),
            typeof(Setting.CloudContrails),
            typeof(Setting.CloudX),
            typeof(Setting.CloudY),
            typeof(Setting.ScreenshotResolution),
            typeof(Setting.ScreenshotResolutionX),
            typeof(Setting.ScreenshotResolutionY),
            typeof(Setting.ScreenshotViewportAspectRatio),
            typeof(Setting.ExportBackgroundMask),
            typeof(Setting.ScreenshotJsonExport),
            typeof(Setting.ScreenshotEdgeDetection),
            typeof(Setting.ScreenshotDepthRange),
            typeof(Setting.ScreenshotAutoFileNameEnabled),
            typeof(Setting.ScreenshotAutoFolder),
            typeof(Setting.ScreenshotDefaultExtension),
            typeof(Setting.ApplyAlphaChannelDuringImageExport),
            typeof(Setting.RecordBitrateMode),
            typeof(Setting.RecordFramesPerSecond),
            typeof(Setting.PanoramaResolution),
            typeof(Setting.WindIntensity),
            typeof(Setting.WindDirectionAngle)
        };

        /// <summary>
        /// Subset of Visual limited to exposure, depth of field, field of view and projection.
        /// Scoping a projection to it keeps only these seven types and leaves every other visual
        /// setting out.
        /// </summary>
        public static readonly ISet<Type> Visual_Camera = new HashSet<Type>
        {
            typeof(Setting.AutoExposure),
            typeof(Setting.ExposureBrightness),
            typeof(Setting.DofStrength),
            typeof(Setting.DofAutoFocus),
            typeof(Setting.DofFocalPoint),
            typeof(Setting.FieldOfView),
            typeof(Setting.ProjectionMode)
        };

        /// <summary>
        /// Application-wide preferences such as input, window customisation, hardware rendering
        /// features, language, telemetry and dialog sizes. None of these types belongs to Visual or
        /// Collaboration, so applying GetPartialProjection with General and then with Visual yields
        /// an empty projection.
        /// </summary>
        public static readonly ISet<Type> General = new HashSet<Type>
        {
            typeof(Setting.CustomLoadingScreenFile),
            typeof(Setting.CustomUiOverlayFile),
            typeof(Setting.CustomUiOverlayAnchor),
            typeof(Setting.CustomIconFile),
            typeof(Setting.CustomWindowCaptionEnabled),
            typeof(Setting.CustomWindowCaption),
            typeof(Setting.KeepEltadorWindowTopmost),
            typeof(Setting.MouseSpeedMultiplier),
            typeof(Setting.MouseSmoothing),
            typeof(Setting.MoveSpeedMultiplier),
            typeof(Setting.CameraMovementSmoothing),
            typeof(Setting.SpectatorHeight),
            typeof(Setting.SpectatorWidth),
            typeof(Setting.MouseInvertX),
            typeof(Setting.MouseInvertY),
            typeof(Setting.GamepadInvertY),
            typeof(Setting.UseSpaceMouse),
            typeof(Setting.ScreenshotHotKeyModifierKeys),
            typeof(Setting.ScreenshotHotKeyPurePhysicalKey),
            typeof(Setting.StereoMode),
            typeof(Setting.AutoResolution),
            typeof(Setting.AutoUpscaleDuringCapturing),
            typeof(Setting.GrassRendering),
            typeof(Setting.RtxRaytracing),
            typeof(Setting.UseDlss),
            typeof(Setting.UseNvidiaGlobalIlluminationDenoiser),
            typeof(Setting.SwrtRayTracedSunShadowsWalkthrough),
            typeof(Setting.UseNvidiaShadowDenoiser),
            typeof(Setting.UseRaytracedSunShadows),
            typeof(Setting.UseRayTracedArtificialLights),
            typeof(Setting.RestMode),
            typeof(Setting.Auralization),
            typeof(Setting.RenderSoundSources),
            typeof(Setting.LastUsedAssetSource),
            typeof(Setting.LocalAssetsDirectory),
            typeof(Setting.ShowOnScreenHelp),
            typeof(Setting.ShowLightIcons),
            typeof(Setting.MaterialSelection),
            typeof(Setting.ReplaceRpc),
            typeof(Setting.DisplayRevitFilters),
            typeof(Setting.Language),
            typeof(Setting.Theme),
            typeof(Setting.Telemetry),
            typeof(Setting.SendPersonalizedUsageData),
            typeof(Setting.ImportedTexturesPath),
            typeof(Setting.ExportViewGeometryWithinSameProject),
            typeof(Setting.PromptToMigrateUploads),
            typeof(Setting.ShowLoginRequiredForUpload),
            typeof(Setting.PromptToVraySceneExport),
            typeof(Setting.EnableAutoQaPerformanceLogger),
            typeof(Setting.CloudCollaborationExportDialogWidth),
            typeof(Setting.CloudCollaborationExportDialogHeight)
        };

        /// <summary>
        /// Identity and issue-source settings for collaboration, including the BimTrackProjectId
        /// setting type. None of them is in General, so a General scope leaves them out and they
        /// must be selected through this set.
        /// </summary>
        public static readonly ISet<Type> Collaboration = new HashSet<Type>
        {
            typeof(Setting.CollaborationUsername),
            typeof(Setting.CollaborationIssuesSource),
            typeof(Setting.CollaborationLocalSettingsGuid),
            typeof(Setting.BimTrackProjectId)
        };

        /// <summary>
        /// SettingsSerializer.Deserialize compares each stored key against the Name of these types
        /// and skips matches, so these entries never reach SettingsData even when they are present
        /// in the JSON. FramesPerSecond is still written by ConvertBackFramesPerSecond, so a saved
        /// document read back loses only that derived entry, and its value survives through
        /// RecordFramesPerSecond.
        /// </summary>
        public static readonly ISet<Type> Obsolete = new HashSet<Type>
        {
            typeof(Setting.TwoPointPerspectiveEnabled),
            typeof(Setting.ScreenshotShowSafeFrameIndicator),
            typeof(Setting.FramesPerSecond)
        };
    }
}
