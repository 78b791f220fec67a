/*
 * Declares the application's persistent settings as nested classes of Setting, each holding one
 * value whose default is passed to its base constructor. Plain SingleValueObject subclasses only
 * store a value. Classes tagged with a CVar attribute map their value to a renderer console
 * variable, and RendererValue overrides change the text that is sent. Multi-settings yield several
 * variable/value pairs from one value, and interdependent settings read sibling settings through a
 * getSetting callback so that related variables are recomputed together. CameraSetting subclasses
 * instead write their value into EltadorAPI.CameraParams through UpdateParams, under the camera
 * flag named by their Field attribute.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using Eltador.BasicTypes;
using Eltador.RendererApi;
using Eltador.Settings;
using Eltador.Settings.Styling;

namespace Eltador.EltadorSettings;

/// <summary>
/// Serves only as a container. The nested setting types and the static DefaultHorizonSource are its
/// public surface, and it has no instance members of its own.
/// </summary>
public class Setting
{
   /// <summary>
   /// Default value for the horizon source, exposed through DefaultHorizonSource. HorizonSource
   /// sends it as 0 because it is not the "[Skybox]" marker.
   /// </summary>
   private const string WhiteGroundFileName = "whiteGround";

   // One Time Initialization Settings
   [RendererConsoleSetting<bool>.CVar("r_postAutoContrast")]
   public class AutoContrast : RendererConsoleSetting<bool>
   {
      /// <summary>
      /// Off by default. With no RendererValue override, the value is sent through the base class
      /// conversion under the CVar name in the attribute.
      /// </summary>
      public AutoContrast()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_tonemapHighlights")]
   public class TonemapHighlights : RendererPercentageConsoleSetting
   {
      public TonemapHighlights()
         : base(0.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_tonemapShadows")]
   public class TonemapShadows : RendererPercentageConsoleSetting
   {
      /// <summary>
      /// The int literal 0 converts implicitly to the float parameter of the base, so it is the
      /// same as 0.0f.
      /// </summary>
      public TonemapShadows()
         : base(0)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_postSaturation")]
   public class Saturation : RendererPercentageConsoleSetting
   {
      public Saturation()
         : base(100.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_postColorTemperature")]
   public class ColorTemperature : RendererConsoleSetting<float>
   {
      /// <summary>
      /// Derives directly from RendererConsoleSetting&lt;float&gt; rather than the percentage base
      /// class, so its default of 6600 is not a percentage.
      /// </summary>
      public ColorTemperature()
         : base(6600.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_giAmbientAmount")]
   public class AmbientAmount : RendererPercentageConsoleSetting
   {
      public AmbientAmount()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_motionBlur")]
   public class MotionBlur : RendererPercentageConsoleSetting
   {
      public MotionBlur()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_lensFlare")]
   public class LensflareIntensity : RendererPercentageConsoleSetting
   {
      public LensflareIntensity()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_bloomIntensity")]
   public class BloomIntensity : RendererPercentageConsoleSetting
   {
      public BloomIntensity()
         : base(15.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_vignette")]
   public class VignetteIntensity : RendererPercentageConsoleSetting
   {
      public VignetteIntensity()
         : base(30.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_chromaticAberration")]
   public class ChromaticAberration : RendererPercentageConsoleSetting
   {
      public ChromaticAberration()
         : base(25.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_outlines")]
   public class OutlineThickness : RendererPercentageConsoleSetting
   {
      public OutlineThickness()
         : base(0)
      {
      }
   }

   public class RenderingStyle : RendererSetting<BasicTypes.RenderingStyle>, IRendererConsoleMultiSetting
   {
      /// <summary>
      /// Has no CVar attribute of its own. RendererSettings spreads the single enum value over two
      /// boolean console variables.
      /// </summary>
      public RenderingStyle()
         : base(BasicTypes.RenderingStyle.NONE)
      {
      }

#pragma warning disable CS8644
      public IEnumerable<(string, string)> RendererSettings
#pragma warning restore CS8644
      {
         get
         {
            // Because this is an iterator, Value is read when enumeration starts, not when the
            // property is fetched. Capturing it in a local keeps both pairs consistent. LIGHT_VIEW
            // sets only r_lightview, POLYSTYROL sets only r_polystyrolMode, and NONE or any other
            // style sends false for both, so the two can never both be true.
            var value = Value;
            yield return ("r_lightview", Settings.RendererSettings.ValueToString(value == BasicTypes.RenderingStyle.LIGHT_VIEW));
            yield return ("r_polystyrolMode", Settings.RendererSettings.ValueToString(value == BasicTypes.RenderingStyle.POLYSTYROL));
         }
      }
   }

   [RendererConsoleSetting<float>.CVar("r_polystyrolTransmission")]
   public class PolystyrolTransmission : RendererPercentageConsoleSetting
   {
      public PolystyrolTransmission()
         : base(50.0f)
      {
      }
   }

   public class LightViewAuto : RendererSetting<bool>, IRendererConsoleInterdependentSetting
   {
      /// <summary>
      /// Automatic scaling is on by default, so both scale limits are sent as 0 until the user
      /// turns it off.
      /// </summary>
      public LightViewAuto()
         : base(true)
      {
      }

      /// <summary>
      /// Delegates to the shared helper. LightViewAuto, LightViewMinimum and LightViewMaximum
      /// therefore all emit the same pair of variables, whichever of them changed.
      /// </summary>
      public IEnumerable<(string, string)> GetRendererSettings(Func<Type, ISingleValueObject?> getSetting)
      {
         return GetLightViewRendererSettings(getSetting);
      }

      /// <summary>
      /// Reads all three light-view settings through getSetting. It sends 0 for both scale limits
      /// when auto is on and the user limits otherwise. With the defaults, auto true gives
      /// r_lightViewScaleMin 0 and r_lightViewScaleMax 0, and auto false gives 500 and 90000. As an
      /// iterator, it does these reads only when the result is enumerated.
      /// </summary>
      internal static IEnumerable<(string, string)> GetLightViewRendererSettings(Func<Type, ISingleValueObject?> getSetting)
      {
         var lightViewMinimum = getSetting.GetValue<LightViewMinimum, float>();
         var lightViewMaximum = getSetting.GetValue<LightViewMaximum, float>();
         var isLightViewAuto = getSetting.GetValue<LightViewAuto, bool>();

         // The conditional mixes the int literal 0 with a float, so the 0 converts to float and
         // both branches pass a float to ValueToString.
         yield return ("r_lightViewScaleMin", RendererSettings.ValueToString(isLightViewAuto ? 0 : lightViewMinimum));
         yield return ("r_lightViewScaleMax", RendererSettings.ValueToString(isLightViewAuto ? 0 : lightViewMaximum));
      }
   }

   [RendererConsoleSetting<float>.CVar("r_lightViewScaleMin")]
   public class LightViewMinimum : RendererConsoleSetting<float>, IRendererConsoleInterdependentSetting
   {
      /// <summary>
      /// Although its CVar attribute names r_lightViewScaleMin, its interdependent path forwards to
      /// LightViewAuto's helper. A minimum set while auto is on is therefore sent as 0.
      /// </summary>
      public LightViewMinimum()
         : base(500f)
      {
      }

#pragma warning disable CS8644
      public IEnumerable<(string, string)> GetRendererSettings(Func<Type, ISingleValueObject?> getSetting) =>
#pragma warning restore CS8644
         LightViewAuto.GetLightViewRendererSettings(getSetting);
   }

   [RendererConsoleSetting<float>.CVar("r_lightViewScaleMax")]
   public class LightViewMaximum : RendererConsoleSetting<float>, IRendererConsoleInterdependentSetting
   {
      /// <summary>
      /// Default upper scale limit. It reaches the renderer through the shared helper only when
      /// LightViewAuto is false.
      /// </summary>
      public LightViewMaximum()
         : base(90000)
      {
      }

#pragma warning disable CS8644
      public IEnumerable<(string, string)> GetRendererSettings(Func<Type, ISingleValueObject?> getSetting) =>
#pragma warning restore CS8644
         LightViewAuto.GetLightViewRendererSettings(getSetting);
   }

   // Camera Control Settings
   [CameraSetting<bool>.Field(EltadorAPI.CameraFlags.AUTOEXPOSURE)]
   public class AutoExposure : CameraSetting<bool>
   {
      public AutoExposure()
         : base(true)
      {
      }

      /// <summary>
      /// Assigns the incoming parameters to ret, sets only AutoExposure and returns ret, so all
      /// other fields stay as received. The other UpdateParams overrides follow the same pattern,
      /// which lets them be applied one after another.
      /// </summary>
      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         ret.AutoExposure = Value;
         return ret;
      }
   }

   [CameraSetting<float>.Field(EltadorAPI.CameraFlags.EXPOSURE)]
   public class ExposureBrightness : CameraSetting<float>
   {
      public ExposureBrightness()
         : base(50)
      {
      }

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         // Exposure is stored on the percentage scale and multiplied by PercentageFactor before it
         // reaches the camera parameters. The default 50 is sent as 50 * PercentageFactor.
         ret.Exposure = Value * RendererPercentageConsoleSetting.PercentageFactor;
         return ret;
      }
   }

   [CameraSetting<float>.Field(EltadorAPI.CameraFlags.DOF_AMOUNT)]
   public class DofStrength : CameraSetting<float>
   {
      public DofStrength()
         : base(0)
      {
      }

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         // Uses the same percentage conversion as exposure. The default 0 gives a DofAmount of 0
         // for any factor.
         ret.DofAmount = Value * RendererPercentageConsoleSetting.PercentageFactor;
         return ret;
      }
   }

   [CameraSetting<bool>.Field(EltadorAPI.CameraFlags.DOF_AUTO_FOCUS)]
   public class DofAutoFocus : CameraSetting<bool>
   {
      public DofAutoFocus()
         : base(true)
      {
      }

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         ret.DofAutoFocus = Value;
         return ret;
      }
   }

   [CameraSetting<float>.Field(EltadorAPI.CameraFlags.DOF_FOCAL_POINT)]
   public class DofFocalPoint : CameraSetting<float>
   {
      public DofFocalPoint()
         : base(2.0f)
      {
      }

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         // Passed into DofDistance without scaling. The default is 2.0.
         ret.DofDistance = Value;
         return ret;
      }
   }

   [CameraSetting<float>.Field(EltadorAPI.CameraFlags.FOV)]
   public class FieldOfView : CameraSetting<float>
   {
      public FieldOfView()
         : base(90)
      {
      }

      /// <summary>
      /// Converts the stored degrees to radians. Value / 180f is computed in float and then
      /// multiplied by Math.PI as a double, so the default 90 gives about 1.5708.
      /// </summary>
      public double Radians => Value / 180f * Math.PI;

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         // Keeps the caller's FovType only when FOV_TYPE is among ActiveFields. Otherwise
         // HORIZONTAL is used, so a field of view with no type set is treated as horizontal.
         var fovType = cameraParams.ActiveFields.HasFlag(EltadorAPI.CameraFlags.FOV_TYPE) ? cameraParams.FovType : EltadorAPI.FovType.HORIZONTAL;
         // Radians is narrowed back to float for SetFov. The angle and its type are set together
         // so the returned parameters describe one consistent field of view.
         ret.SetFov((float)Radians);
         ret.SetFovType(fovType);
         return ret;
      }
   }

   /// <summary>
   /// Obsolete. Eltador now has a <see cref="ProjectionMode"/> setting that uses the default view API velocity in the renderer that also
   /// supports the classic 1-point perspective.
   /// </summary>
   [Obsolete("Two-Point perspective is contained in the ProjectionMode setting.")]
   public class TwoPointPerspectiveEnabled : SingleValueObject<bool>
   {
      public TwoPointPerspectiveEnabled()
         : base(false)
      {
      }
   }

   [CameraSetting<ProjectionModes>.Field(EltadorAPI.CameraFlags.PROJECTION_MODE)]
   public class ProjectionMode : CameraSetting<ProjectionModes>
   {
      public ProjectionMode()
         : base(ProjectionModes.PERSPECTIVE)
      {
      }

      public override EltadorAPI.CameraParams UpdateParams(EltadorAPI.CameraParams cameraParams)
      {
         var ret = cameraParams;
         // Only ORTHOGRAPHIC selects orthographic projection. PERSPECTIVE and every other
         // ProjectionModes value map to MODE_3DPERSPECTIVE.
         ret.ProjectionType = Value == ProjectionModes.ORTHOGRAPHIC ? EltadorAPI.ProjectionType.MODE_ORTHOGRAPHIC : EltadorAPI.ProjectionType.MODE_3DPERSPECTIVE;
         return ret;
      }
   }

   // Extended Material Editor Settings
   [RendererConsoleSetting<bool>.CVar("em_replaceRpc")]
   public class ReplaceRpc : RendererConsoleSetting<bool>
   {
      public ReplaceRpc()
         : base(true)
      {
      }
   }

   // Artistic Mode Settings
   [RendererConsoleSetting<ArtMode>.CVar("am_mode")]
   public class ArtisticMode : RendererConsoleSetting<ArtMode>
   {
      /// <summary>
      /// Unlike the enum settings that override RendererValue with ToString("D"), this one keeps
      /// the base class conversion for its enum value.
      /// </summary>
      public ArtisticMode()
         : base(ArtMode.NONE)
      {
      }
   }

   [RendererConsoleSetting<BasicTypes.ArtisticOutlines>.CVar("am_lineWidth")]
   public class ArtisticOutlines : RendererConsoleSetting<BasicTypes.ArtisticOutlines>
   {
      /// <summary>
      /// This field is public, static and mutable, and the constructor reads it on every
      /// construction. Changing it affects only instances created afterwards.
      /// </summary>
      public static BasicTypes.ArtisticOutlines DefaultArtisticOutlines = BasicTypes.ArtisticOutlines.NORMAL;

      public ArtisticOutlines()
         : base(DefaultArtisticOutlines)
      {
      }

      /// <summary>
      /// Format "D" sends the enum's underlying integer rather than its member name.
      /// </summary>
      public override string RendererValue => Value.ToString("D");
   }

   [RendererConsoleSetting<float>.CVar("am_lineJitter")]
   public class Jitter : RendererPercentageConsoleSetting
   {
      public Jitter()
         : base(0)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("am_extendedLinesLength")]
   public class ExtendedLines : RendererPercentageConsoleSetting
   {
      public ExtendedLines()
         : base(0)
      {
      }
   }

   [RendererConsoleSetting<SketchPalettes>.CVar("am_palette")]
   public class Palette : RendererConsoleSetting<SketchPalettes>
   {
      public Palette()
         : base(SketchPalettes.BLACK_AND_WHITE)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("am_hatchedShadows")]
   public class HatchedShadows : RendererConsoleSetting<bool>
   {
      public HatchedShadows()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("am_colorGradient")]
   public class ColorGradient : RendererPercentageConsoleSetting
   {
      public ColorGradient()
         : base(0)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("am_surfaceDetail")]
   public class SurfaceDetail : RendererPercentageConsoleSetting
   {
      public SurfaceDetail()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("am_bleedingEffect")]
   public class BleedingColor : RendererPercentageConsoleSetting
   {
      public BleedingColor()
         : base(0)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("am_glassTransparent")]
   public class TransparentGlass : RendererConsoleSetting<bool>
   {
      public TransparentGlass()
         : base(true)
      {
      }
   }

   [RendererConsoleSetting<BasicTypes.RenderQuality>.CVar("sys_spec")]
   public class RenderQuality : RendererConsoleSetting<BasicTypes.RenderQuality>
   {
      /// <summary>
      /// Read on each construction like DefaultArtisticOutlines, so reassigning it changes the
      /// default only for later instances.
      /// </summary>
      public static BasicTypes.RenderQuality DefaultRenderQuality = BasicTypes.RenderQuality.HIGH;

      public RenderQuality()
         : base(DefaultRenderQuality)
      {
      }

      /// <summary>
      /// Sends sys_spec as the numeric enum value rather than the name.
      /// </summary>
      public override string RendererValue => Value.ToString("D");
   }

   public class AutoResolution : RendererSetting<bool>, IRendererConsoleMultiSetting
   {
      /// <summary>
      /// Has no CVar attribute. One flag drives two console variables through RendererSettings.
      /// </summary>
      public AutoResolution()
         : base(true)
      {
      }

#pragma warning disable CS8644
      public IEnumerable<(string rendererVariable, string rendererValue)> RendererSettings
#pragma warning restore CS8644
      {
         get
         {
            // Subsample and upscale automation receive the identical string, so this setting
            // cannot switch them on or off separately.
            yield return ("r_subsampleAutomatic", Settings.RendererSettings.ValueToString(Value));
            yield return ("r_upscaleAutomatic", Settings.RendererSettings.ValueToString(Value));
         }
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_upscaleAllowCapturing")]
   public class AutoUpscaleDuringCapturing : RendererConsoleSetting<bool>
   {
      public AutoUpscaleDuringCapturing()
         : base(true)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_grass")]
   public class GrassRendering : RendererConsoleSetting<bool>
   {
      public GrassRendering()
         : base(true)
      {
      }
   }

   public class RtxRaytracing : SingleValueObject<bool>
   {
      /// <summary>
      /// Defaults to false on macOS and true elsewhere. UseRayTracedArtificialLights reads this
      /// value to decide whether to send r_restir at all.
      /// </summary>
      public RtxRaytracing()
         : base(!OperatingSystem.IsMacOS())
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_restmode")]
   public class RestMode : RendererConsoleSetting<bool>
   {
      /// <summary>
      /// The bool is not sent as a bool string. RendererValue maps true to "2" and false to "1", so
      /// the default sends "2".
      /// </summary>
      public RestMode()
         : base(true)
      {
      }

      // ReSharper disable once ConvertIfStatementToSwitchStatement
      public override string RendererValue => Value ? "2" : "1";
   }

   [UserData]
   [RendererConsoleSetting<string>.CVar("r_skyboxFile")]
   public class SkyboxFile : RendererConsoleSetting<string>
   {
      public SkyboxFile()
         : base(string.Empty)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_skyBoxUseSunSpot")]
   public class SkyboxUseSunSpot : RendererConsoleSetting<bool>
   {
      public SkyboxUseSunSpot()
         : base(false)
      {
      }
   }

   public class SkyboxNormalize : RendererSetting<bool>, IRendererConsoleInterdependentSetting
   {
      /// <summary>
      /// Normalization is on by default, which makes SkyboxNormalizeBrightness take effect.
      /// </summary>
      public SkyboxNormalize()
         : base(true)
      {
      }

      public IEnumerable<(string, string)> GetRendererSettings(
         Func<Type, ISingleValueObject?> getSetting)
      {
         // Shares its computation with SkyboxNormalizeBrightness, so a change to either one
         // recomputes the same single variable.
         return GetSkyboxNormalizeSettings(getSetting);
      }

      internal static IEnumerable<(string, string)> GetSkyboxNormalizeSettings(
         Func<Type, ISingleValueObject?> getSetting)
      {
         // When normalization is off, the correction is forced to 0 and the stored brightness is
         // not read. When it is on, the stored brightness is sent. For example, normalize true
         // with brightness 2000 sends 2000 for r_skyboxBrightnessCorrection, and normalize false
         // sends 0.
         var skyboxNormalize = getSetting.GetValue<SkyboxNormalize, bool>();
         var correctionValue = skyboxNormalize ? getSetting.GetValue<SkyboxNormalizeBrightness, float>() : 0.0f;
         yield return ("r_skyboxBrightnessCorrection", RendererSettings.ValueToString(correctionValue));
      }
   }

   [RendererConsoleSetting<float>.CVar("r_skyboxBrightnessCorrection")]
   public class SkyboxNormalizeBrightness : RendererConsoleSetting<float>, IRendererConsoleInterdependentSetting
   {
      /// <summary>
      /// Kept even while normalization is off. It only reaches the renderer through the shared
      /// helper when SkyboxNormalize is true.
      /// </summary>
      public SkyboxNormalizeBrightness()
         : base(2000.0f)
      {
      }

#pragma warning disable CS8644
      public IEnumerable<(string, string)> GetRendererSettings(Func<Type, ISingleValueObject?> getSetting) =>
#pragma warning restore CS8644
         SkyboxNormalize.GetSkyboxNormalizeSettings(getSetting);
   }

   /// <summary>
   /// Static, so the HorizonSource constructor can use it as its default before any instance
   /// exists.
   /// </summary>
   public static string DefaultHorizonSource => WhiteGroundFileName;

   [RendererConsoleSetting<string>.CVar("r_skyBoxFromFile")]
   public class HorizonSource : RendererConsoleSetting<string>
   {
      public HorizonSource()
         : base(DefaultHorizonSource)
      {
      }

      /// <summary>
      /// Only the exact, case-sensitive string "[Skybox]" sends 1. Any other value, including the
      /// default, sends 0.
      /// </summary>
      public override string RendererValue => Value == "[Skybox]" ? "1" : "0";
   }

   [RendererConsoleSetting<float>.CVar("r_horizonPlateRotation")]
   public class HorizonRotation : RendererConsoleSetting<float>, IRendererConsoleMultiSetting
   {
      public HorizonRotation()
         : base(0)
      {
      }

      /// <summary>
      /// The console value is a fraction of a full turn. 90 degrees becomes 0.25 and 360 becomes 1.
      /// </summary>
      public override string RendererValue => Settings.RendererSettings.ValueToString(Value / 360.0f);

#pragma warning disable CS8644
      public IEnumerable<(string, string)> RendererSettings
#pragma warning restore CS8644
      {
         get
         {
            // The plate rotation gets the fraction from RendererValue, while r_skyboxRotation gets
            // the raw degrees. One value therefore drives both variables in different units: for
            // 90, the pair is 0.25 and 90.
            yield return ("r_horizonPlateRotation", RendererValue);
            yield return ("r_skyboxRotation", Settings.RendererSettings.ValueToString(Value));
         }
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_whiteBackground")]
   public class WhiteBackground : RendererConsoleSetting<bool>
   {
      public WhiteBackground()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_fog")]
   public class GodraysDensity : RendererPercentageConsoleSetting
   {
      /// <summary>
      /// Its value goes to the r_fog console variable.
      /// </summary>
      public GodraysDensity()
         : base(10)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_fogHeight")]
   public class FogHeight : RendererConsoleSetting<float>
   {
      public FogHeight()
         : base(70)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_cloudDensity")]
   public class CloudDensity : RendererPercentageConsoleSetting
   {
      public CloudDensity()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_cloudVariety")]
   public class CloudVariety : RendererPercentageConsoleSetting
   {
      public CloudVariety()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_cloudCirrusAmount")]
   public class CloudCirrusAmount : RendererPercentageConsoleSetting
   {
      public CloudCirrusAmount()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<int>.CVar("r_cloudContrails")]
   public class CloudContrails : RendererConsoleSetting<int>
   {
      public CloudContrails()
         : base(2)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_cloudOffsetX")]
   public class CloudX : RendererConsoleSetting<float>
   {
      public CloudX()
         : base(5000.0f)
      {}
   }

   [RendererConsoleSetting<float>.CVar("r_cloudOffsetZ")]
   public class CloudY : RendererConsoleSetting<float>
   {
      /// <summary>
      /// This setting feeds r_cloudOffsetZ.
      /// </summary>
      public CloudY()
         : base(5000.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("g_SunPower")]
   public class SunPower : RendererPercentageConsoleSetting
   {
      public SunPower()
         : base(80.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_starBrightness")]
   public class StarsMoonPower : RendererConsoleSetting<float>, IRendererConsoleMultiSetting
   {
      public StarsMoonPower()
         : base(100.0f)
      {
      }

      /// <summary>
      /// Scales the value by PercentageFactor and squares the result. A scaled value of 0.5 is sent
      /// as 0.25, and 0 stays 0.
      /// </summary>
      public override string RendererValue => Settings.RendererSettings.ValueToString(Math.Pow(Value * RendererPercentageConsoleSetting.PercentageFactor, 2));

#pragma warning disable CS8644
      public IEnumerable<(string rendererVariable, string rendererValue)> RendererSettings
#pragma warning restore CS8644
      {
         get
         {
            // Stars and moon receive the identical string, so they always share one brightness.
            yield return ("r_starBrightness", RendererValue);
            yield return ("g_moonPower", RendererValue);
         }
      }
   }

   [RendererConsoleSetting<float>.CVar("r_sunShadowSharpness")]
   public class ShadowSharpness : RendererPercentageConsoleSetting
   {
      public ShadowSharpness()
         : base(50.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_moonSize")]
   public class MoonSize : RendererPercentageConsoleSetting
   {
      public MoonSize()
         : base(100)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("r_lightBrightness")]
   public class LightBrightness : RendererConsoleSetting<float>
   {
      public LightBrightness()
         : base(100)
      {
      }

      private const float LightBrightnessExp = 4;

      /// <summary>
      /// Raises the scaled value to LightBrightnessExp, which is 4. A scaled 0.5 is sent as 0.0625
      /// and a scaled 1 stays 1.
      /// </summary>
      public override string RendererValue => RendererSettings.ValueToString(Math.Pow(Value * RendererPercentageConsoleSetting.PercentageFactor, LightBrightnessExp));
   }

   [RendererConsoleSetting<float>.CVar("g_windStrength")]
   public class WindIntensity : RendererConsoleSetting<float>
   {
      /// <summary>
      /// The stored value is multiplied by this factor before sending, so the default of 25 goes
      /// out as 2.5.
      /// </summary>
      public const float WindStrengthFactor = 0.1f;

      public WindIntensity()
         : base(25)
      {
      }

      public override string RendererValue => RendererSettings.ValueToString(Value * WindStrengthFactor);
   }

   [RendererConsoleSetting<float>.CVar("g_windDirection")]
   public class WindDirectionAngle : RendererConsoleSetting<float>
   {
      /// <summary>
      /// The angle is stored in degrees, but the renderer receives a direction vector built from it
      /// rather than the angle itself.
      /// </summary>
      public WindDirectionAngle()
         : base(0.0f)
      {
      }

      public override string RendererValue
      {
         get
         {
            // GenerateValue and DegreeToRadian are static local functions. They cannot capture
            // instance state and work only on the angle passed in.
            return GenerateValue(Value);

            static double DegreeToRadian(double deg)
            {
               return deg / 180f * Math.PI;
            }

            static string GenerateValue(float angle)
            {
               var angleInRad = DegreeToRadian(angle);
               // Builds an "x, 0, z" vector from the cosine and sine with invariant culture, so
               // the decimal separator is '.' under any UI culture. 0 degrees gives "1, 0, 0". 90
               // degrees gives a tiny nonzero x and 1 for z.
               return FormattableString.Invariant($"{(float)Math.Cos(angleInRad)}, 0, {(float)Math.Sin(angleInRad)}");
            }
         }
      }
   }

   // Screenshot Settings
   public class ScreenshotResolution : SingleValueObject<BasicTypes.ScreenshotResolution>
   {
      public ScreenshotResolution()
         : base(BasicTypes.ScreenshotResolution.FULL_HD)
      {
      }
   }

   public class ScreenshotResolutionX : SingleValueObject<uint>
   {
      public ScreenshotResolutionX()
         : base(1920)
      {
      }
   }

   public class ScreenshotResolutionY : SingleValueObject<uint>
   {
      public ScreenshotResolutionY()
         : base(1080)
      {
      }
   }

   public class ScreenshotViewportAspectRatio : SingleValueObject<bool>
   {
      public ScreenshotViewportAspectRatio()
         : base(false)
      {
      }
   }

   [Obsolete("The safe frame indicator is now toggled with a button in the Renderer toolbar.")]
   public class ScreenshotShowSafeFrameIndicator : SingleValueObject<bool>
   {
      public ScreenshotShowSafeFrameIndicator()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_screenshotLayered")]
   public class ExportBackgroundMask : RendererConsoleSetting<bool>
   {
      public ExportBackgroundMask()
         : base(false)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("r_screenshotLayeredIdJsonExport")]
   public class ScreenshotJsonExport : RendererConsoleSetting<bool>
   {
      public ScreenshotJsonExport()
         : base(false)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("r_screenshotVerasEdgeDetectionInput")]
   public class ScreenshotEdgeDetection : RendererConsoleSetting<bool>
   {
      public ScreenshotEdgeDetection()
         : base(false)
      { }
   }

   [RendererConsoleSetting<float>.CVar("r_screenshotLayeredDepthRange")]
   public class ScreenshotDepthRange : RendererConsoleSetting<float>
   {
      public ScreenshotDepthRange()
         : base(20.0f)
      { }
   }

   public class ScreenshotAutoFileNameEnabled : SingleValueObject<bool>
   {
      public ScreenshotAutoFileNameEnabled()
         : base(false)
      {
      }
   }

   [UserData]
   public class ScreenshotAutoFolder : SingleValueObject<string>
   {
      public ScreenshotAutoFolder()
         : base(string.Empty)
      {
      }
   }

   public class ScreenshotDefaultExtension : SingleValueObject<string>
   {
      /// <summary>
      /// The extension is stored without a leading dot.
      /// </summary>
      public ScreenshotDefaultExtension()
         : base("png")
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("r_screenshotApplyAlphaMask")]
   public class ApplyAlphaChannelDuringImageExport : RendererConsoleSetting<bool>
   {
      public ApplyAlphaChannelDuringImageExport()
         : base(false)
      {
      }
   }

   // Record Settings
   [RendererConsoleSetting<BitrateMode>.CVar("rec_bitrateMode")]
   public class RecordBitrateMode : RendererConsoleSetting<BitrateMode>
   {
      public RecordBitrateMode()
         : base(BitrateMode.MAXIMUM)
      {
      }

      /// <summary>
      /// Sends the bitrate mode as its numeric enum value.
      /// </summary>
      public override string RendererValue => Value.ToString("D");
   }

   [RendererConsoleSetting<uint>.CVar("rec_fps")]
   public class RecordFramesPerSecond : RendererConsoleSetting<uint>
   {
      public RecordFramesPerSecond()
         : base(30)
      {
      }
   }

   /// <summary>
   /// Replaced by the <see cref="RecordFramesPerSecond"/> setting which also supports arbitrary integer values.
   /// </summary>
   [Obsolete("Use the RecordFramesPerSecond setting instead, which permits arbitrary integer values.")]
   public class FramesPerSecond : SingleValueObject<BasicTypes.FramesPerSecond>
   {
      public FramesPerSecond()
         : base(BasicTypes.FramesPerSecond._30)
      {
      }
   }

   // 360 Panorama Settings
   [RendererConsoleSetting<BasicTypes.PanoramaResolution>.CVar("pa_resolution")]
   public class PanoramaResolution : RendererConsoleSetting<BasicTypes.PanoramaResolution>
   {
      /// <summary>
      /// The renderer receives the pixel count as text. Any value outside the three listed members
      /// makes reading RendererValue throw ArgumentOutOfRangeException.
      /// </summary>
      public PanoramaResolution()
         : base(BasicTypes.PanoramaResolution._4096)
      {
      }

      // ReSharper disable once SwitchStatementMissingSomeCases
      public override string RendererValue => Value switch
      {
         BasicTypes.PanoramaResolution._2048 => "2048",
         BasicTypes.PanoramaResolution._4096 => "4096",
         BasicTypes.PanoramaResolution._8192 => "8192",
         _ => throw new ArgumentOutOfRangeException(nameof(Value), Value, null),
      };
   }

   // Loading Screen Settings
   [UserData(IsFilePath = true)]
   public class CustomLoadingScreenFile : SingleValueObject<string>
   {
      public CustomLoadingScreenFile()
         : base(string.Empty)
      {
      }
   }

   // UI Overlay Settings
   [UserData(IsFilePath = true)]
   public class CustomUiOverlayFile : SingleValueObject<string>
   {
      public CustomUiOverlayFile()
         : base(string.Empty)
      {
      }
   }

   public class CustomUiOverlayAnchor : SingleValueObject<int>
   {
      /// <summary>
      /// Stored as the enum cast to int rather than as the enum itself, so callers must cast it
      /// back to AnchorPoint.
      /// </summary>
      public CustomUiOverlayAnchor()
         : base((int)AnchorPoint.BOTTOM_LEFT)
      {
      }
   }

   // Window Control Settings
   public class CustomWindowCaptionEnabled : SingleValueObject<bool>
   {
      public CustomWindowCaptionEnabled()
         : base(false)
      {
      }
   }

   [UserData]
   public class CustomWindowCaption : SingleValueObject<string>
   {
      public CustomWindowCaption()
         : base(string.Empty)
      {
      }
   }

   // Icon Settings
   [UserData(IsFilePath = true)]
   public class CustomIconFile : SingleValueObject<string>
   {
      public CustomIconFile()
         : base(string.Empty)
      {
      }
   }

   // SpaceMouse Settings
   [RendererConsoleSetting<float>.CVar("sp_mouseSpeedMultiplier")]
   public class MouseSpeedMultiplier : RendererConsoleSetting<float>
   {
      public MouseSpeedMultiplier()
         : base(1.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("sp_mouseSmoothing")]
   public class MouseSmoothing : RendererConsoleSetting<float>
   {
      public MouseSmoothing()
         : base(1.5f)
      {
      }

      /// <summary>
      /// Scales the stored smoothing before sending it. The default 1.5 becomes 1.5 * 0.0555 =
      /// 0.08325.
      /// </summary>
      const float MouseSmoothFactor = 0.0555f;

      public override string RendererValue => RendererSettings.ValueToString(Value * MouseSmoothFactor);
   }

   [RendererConsoleSetting<float>.CVar("sp_moveSpeedMultiplier")]
   public class MoveSpeedMultiplier : RendererConsoleSetting<float>
   {
      public MoveSpeedMultiplier()
         : base(1.0f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("sp_flysmoothing")]
   public class CameraMovementSmoothing : RendererConsoleSetting<float>
   {
      public CameraMovementSmoothing()
         : base(0.0f)
      {
      }

      /// <summary>
      /// The stored value is multiplied by 0.1 before sending, so 5 would go out as 0.5 and the
      /// default 0 stays 0.
      /// </summary>
      const float CameraSmoothingUiFactor = 0.1f;

      public override string RendererValue => RendererSettings.ValueToString(Value * CameraSmoothingUiFactor);
   }

   // Keyboard Input Settings
   [RendererConsoleSetting<bool>.CVar("i_mouseInvertX")]
   public class MouseInvertX : RendererConsoleSetting<bool>
   {
      public MouseInvertX()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("i_MouseInvertY")]
   public class MouseInvertY : RendererConsoleSetting<bool>
   {
      public MouseInvertY()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("i_gamepadInvertY")]
   public class GamepadInvertY : RendererConsoleSetting<bool>
   {
      public GamepadInvertY()
         : base(false)
      {
      }
   }

   [RendererConsoleSetting<bool>.CVar("i_spaceMouse")]
   public class UseSpaceMouse : RendererConsoleSetting<bool>
   {
      public UseSpaceMouse()
         : base(true)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("sp_height")]
   public class SpectatorHeight : RendererConsoleSetting<float>
   {
      public SpectatorHeight()
         : base(1.68f)
      {
      }
   }

   [RendererConsoleSetting<float>.CVar("sp_Diameter")]
   public class SpectatorWidth : RendererConsoleSetting<float>
   {
      public SpectatorWidth()
         : base(0.5f)
      {
      }
   }

   public class ScreenshotHotKeyModifierKeys : SingleValueObject<int>
   {
      public ScreenshotHotKeyModifierKeys()
         : base(4)
      {
      }
   }

   public class ScreenshotHotKeyPurePhysicalKey : SingleValueObject<int>
   {
      public ScreenshotHotKeyPurePhysicalKey()
         : base(117)
      {
      }
   }

   // ReSharper disable once ClassCanBeSealed.Global - plugin module
   [RendererConsoleSetting<BasicTypes.StereoMode>.CVar("r_stereoMode")]
   public class StereoMode : RendererConsoleSetting<BasicTypes.StereoMode>
   {
      public StereoMode()
         : base(BasicTypes.StereoMode.NONE)
      { }

      /// <summary>
      /// Sends the stereo mode as its numeric enum value.
      /// </summary>
      public override string RendererValue => Value.ToString("D");
   }

   [RendererConsoleSetting<bool>.CVar("s_auralization")]
   public class Auralization : RendererConsoleSetting<bool>
   {
      public Auralization()
         : base(false)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("s_renderSoundSources")]
   public class RenderSoundSources : RendererConsoleSetting<bool>
   {
      public RenderSoundSources()
         : base(true)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("showIcons")]
   public class ShowOnScreenHelp : RendererConsoleSetting<bool>
   {
      public ShowOnScreenHelp()
         : base(true)
      { }
   }

   // Replace SLAP-Settings
   public class MaterialSelection : SingleValueObject<BasicTypes.MaterialSelection>
   {
      public MaterialSelection()
         : base(BasicTypes.MaterialSelection.APPEARANCE)
      { }
   }

   // Data Sheet Settings
   public class DisplayRevitFilters : SingleValueObject<bool>
   {
      public DisplayRevitFilters()
         : base(false)
      { }
   }

   // Language Settings
   public class Language : SingleValueObject<string>
   {
      public Language()
         : base(GetDefaultFromNeutralResourcesLanguageAttribute())
      {
      }

      /// <summary>
      /// Takes the culture name from the NeutralResourcesLanguageAttribute of the assembly that
      /// declares Setting, and runs on each construction. The attribute must be present, because
      /// CultureName is read without a null check.
      /// </summary>
      static string GetDefaultFromNeutralResourcesLanguageAttribute()
      {
         var neutralResourcesLanguageAttribute = typeof(Setting).Assembly.GetCustomAttribute<NeutralResourcesLanguageAttribute>();
         return neutralResourcesLanguageAttribute.CultureName;
      }
   }

   // Styling Settings
   public class Theme : SingleValueObject<ThemeOption>
   {
      public Theme()
         : base(ThemeOption.Light)
      { }
   }

   // Custom imported textures directory
   public class ImportedTexturesPath : SingleValueObject<string>
   {
      public ImportedTexturesPath()
         : base(string.Empty)
      {
      }
   }

   public class ExportViewGeometryWithinSameProject : SingleValueObject<bool>
   {
      public ExportViewGeometryWithinSameProject()
         : base(true)
      {
      }
   }

   [UserData]
   public class CollaborationUsername : SingleValueObject<string>
   {
      public CollaborationUsername()
         : base("user@eltador")
      {
      }
   }

   public class CollaborationIssuesSource : SingleValueObject<Eltador.ViewModels.Collaboration.CollaborationIssuesSource>
   {
      public CollaborationIssuesSource()
         : base(Eltador.ViewModels.Collaboration.CollaborationIssuesSource.Embedded)
      {
      }
   }

   [UserData]
   public class CollaborationLocalSettingsGuid : SingleValueObject<Guid>
   {
      public CollaborationLocalSettingsGuid()
         : base(Guid.Empty)
      {
      }
   }

   [UserData]
   public class BimTrackProjectId : SingleValueObject<Eltador.ViewModels.BimTrack.BimTrackProjectId>
   {
      public BimTrackProjectId()
         : base(default)
      {
      }
   }

   public class LastUsedAssetSource : SingleValueObject<AssetSourceType>
   {
      public LastUsedAssetSource()
         : base(AssetSourceType.Remote)
      {
      }
   }

   [UserData]
   public class LocalAssetsDirectory : SingleValueObject<string?>
   {
      /// <summary>
      /// The only setting here whose type allows null, and null is its default, so readers must
      /// handle a missing directory.
      /// </summary>
      public LocalAssetsDirectory()
         : base(null)
      {
      }
   }

   public class UseDlss : SingleValueObject<bool>
   {
      public UseDlss()
         : base(true)
      {
      }
   }

   public class UseNvidiaGlobalIlluminationDenoiser : SingleValueObject<bool>
   {
      public UseNvidiaGlobalIlluminationDenoiser()
         : base(true)
      {
      }
   }
   // Raytracing settings
   [RendererConsoleSetting<bool>.CVar("r_rtSunShadowsWalkthrough")]
   public class SwrtRayTracedSunShadowsWalkthrough : RendererConsoleSetting<bool>
   {
      /// <summary>
      /// Never assigned in this class, so it is false unless other code sets it before the setting
      /// is constructed.
      /// </summary>
      public static bool DefaultSwrtRayTracedSunShadowsWalkthrough;

      public SwrtRayTracedSunShadowsWalkthrough()
         : base(DefaultSwrtRayTracedSunShadowsWalkthrough)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("r_rtSunDenoise")]
   public class UseNvidiaShadowDenoiser : RendererConsoleSetting<bool>
   {
      public UseNvidiaShadowDenoiser()
         : base(true)
      { }
   }

   [RendererConsoleSetting<bool>.CVar("r_rtSunShadows")]
   public class UseRaytracedSunShadows : RendererConsoleSetting<bool>
   {
      /// <summary>
      /// Raytraced sun shadows are off by default. This is separate from the walkthrough variant
      /// above, which has its own console variable.
      /// </summary>
      public UseRaytracedSunShadows()
         : base(false)
      { }
   }


   [RendererConsoleSetting<bool>.CVar("r_restir")]
   public class UseRayTracedArtificialLights : RendererConsoleSetting<bool>, IRendererConsoleInterdependentSetting
   {
      public UseRayTracedArtificialLights()
         : base(false)
      { }

      public IEnumerable<(string, string)> GetRendererSettings(
         Func<Type, ISingleValueObject?> getSetting)
      {
         // Yields this setting's own variable and value only when RtxRaytracing is true. Otherwise
         // the iterator yields nothing, so r_restir is not sent through this path, for example on
         // macOS with the default.
         if (getSetting.GetValue<RtxRaytracing, bool>())
         {
            yield return (RendererVariable, RendererValue);
         }
      }
   }

   public class Telemetry : SingleValueObject<TelemetryMode>
   {
      public Telemetry() 
         : base(TelemetryMode.Anonymized)
      { }
   }

   public class KeepEltadorWindowTopmost : SingleValueObject<bool>
   {
      public KeepEltadorWindowTopmost()
         // Keeping the Eltador window topmost is critical on macOS.
         // On Windows, we experience too many issues related to dialogs being hidden because of this.
         : base(OperatingSystem.IsMacOS())
      { }
   }

   public class PromptToMigrateUploads : SingleValueObject<bool>
   {
      public PromptToMigrateUploads() 
         : base(true)
      { }
   }

   public class ShowLoginRequiredForUpload : SingleValueObject<bool>
   {
      public ShowLoginRequiredForUpload()
         : base(true)
      { }
   }

   public class PromptToVraySceneExport : SingleValueObject<bool>
   {
      public PromptToVraySceneExport()
         : base(true)
      { }
   }

   public class EnableAutoQaPerformanceLogger : SingleValueObject<bool>
   {
      public EnableAutoQaPerformanceLogger()
         : base(false)
      { }
   }

   /// <summary>
   /// True to send "personalized" (non-anonymized) usage data; false to explicitly override obfuscated, non-personalized data.
   /// </summary>
   public class SendPersonalizedUsageData : SingleValueObject<bool>
   {
      public SendPersonalizedUsageData()
         : base(true)
         { }
   }
   
   public class PaperModelFilterType : SingleValueObject<Eltador.ViewModels.PaperModel.PaperModelFilterType>
   {
      public PaperModelFilterType()
         : base(Eltador.ViewModels.PaperModel.PaperModelFilterType.Exclusive)
      { }
   }

   public class PaperModelFilterCategories : SingleValueObject<Eltador.ViewModels.PaperModel.PaperModelFilterCategories>
   {
      public PaperModelFilterCategories()
         : base(Eltador.ViewModels.PaperModel.PaperModelFilterCategories.None)
      { }
   }

   public class PaperModelFilterInstances : SingleValueObject<string>
   {
      public PaperModelFilterInstances()
         : base(string.Empty)
      { }
   }

   public class CloudCollaborationExportDialogWidth : SingleValueObject<double>
   {
      public CloudCollaborationExportDialogWidth()
         : base(0)
      { }
   }

   public class CloudCollaborationExportDialogHeight : SingleValueObject<double>
   {
      public CloudCollaborationExportDialogHeight()
         : base(0)
      { }
   }

   public class ShowLightIcons : SingleValueObject<bool>
   {
      public ShowLightIcons()
         : base(true)
      { }
   }
}
