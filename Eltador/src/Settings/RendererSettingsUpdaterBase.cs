/*
 * Pushes a set of settings into a renderer instance. ApplySettings visits each setting and looks
 * for custom logic registered for its type. Without a mapping, the setting value is matched
 * against the console-setting interfaces in a fixed order. Camera settings are instead merged into
 * one CameraParams, which is sent once after the loop if any field was set. The skybox and horizon
 * mappings read other settings through getSetting, so they work from current values whichever
 * entry triggered them.
 */
using Eltador.EltadorSettings;
using Eltador.FileSystem;
using Eltador.RendererApi;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Eltador.Settings;

public class RendererSettingsUpdaterBase
{
    /// <summary>
    /// Keyed by setting type and checked before any interface test, so a mapped type never reaches
    /// the generic console or camera handling.
    /// </summary>
    protected readonly Dictionary<Type, Action<IEltadorInstance, Func<Type, ISingleValueObject>>> SettingMappings = new();

    protected readonly IRendererSettings Setter;

    public RendererSettingsUpdaterBase(
        IRendererSettings setter, IRendererCameraSetterBase cameraSetter,
        IFileSystemProvider fileSystemProvider, IHorizonTexturesProvider horizonTexturesProvider)
    {
        Setter = setter;
        _cameraSetter = cameraSetter;
        _fileSystemProvider = fileSystemProvider;
        _horizonTexturesProvider = horizonTexturesProvider;
        InitializeMappings();
    }
    
    public void ApplySettings(IEltadorInstance eltador, IReadOnlyDictionary<Type, ISingleValueObject> settings, Func<Type, ISingleValueObject> getSetting)
    {
        var cameraParams = new EltadorAPI.CameraParams();
        foreach (var setting in settings)
        {
            try
            {
                // First match wins. A value implementing several interfaces is handled only by the
                // earliest branch, so reordering these checks changes behaviour.
                if (SettingMappings.TryGetValue(setting.Key, out var settingMappingFunc))
                {
                    settingMappingFunc(eltador, getSetting);
                }
                else if (setting.Value is IRendererConsoleInterdependentSetting interdependentSetting)
                {
                    interdependentSetting.GetRendererSettings(getSetting)
                        .ForEach(s => Setter.Set(eltador, s.rendererVariable, s.rendererValue));
                }
                else if (setting.Value is IRendererConsoleMultiSetting multiSetting)
                {
                    multiSetting.RendererSettings
                        .ForEach(s => Setter.Set(eltador, s.rendererVariable, s.rendererValue));
                }
                else if (setting.Value is IRendererConsoleSetting rendererSetting)
                {
                    Setter.Set(eltador, rendererSetting.RendererVariable, rendererSetting.RendererValue);
                }
                else if(setting.Value is ICameraSetting cameraSetting)
                {
                    // UpdateParams returns the params to keep. Reassigning lets several camera
                    // settings combine into the single call below.
                    cameraParams = cameraSetting.UpdateParams(cameraParams);
                }
            }
            catch (Exception ex)
            {
                // A failing setting is reported and the loop continues with the rest. The base
                // hook ignores it.
                OnApplySettingFailed(setting.Key, ex);
            }
        }

        if (cameraParams.ActiveFields != EltadorAPI.CameraFlags.None)
        {
            // Blocks on the asynchronous call, so ApplySettings returns only after the camera has
            // been set.
            _cameraSetter.SetAsync(eltador, cameraParams, CameraTransitionFlags.None).GetAwaiter().GetResult();
        }
    }

    private void InitializeMappings()
    {
        SettingMappings[typeof(Setting.SkyboxFile)] = (e, f) => TrySetSkybox(e, f);
        SettingMappings[typeof(Setting.HorizonSource)] = SetHorizonSourceAndTexture;
    }

    private readonly IRendererCameraSetterBase _cameraSetter;
    private readonly IFileSystemProvider _fileSystemProvider;
    private readonly IHorizonTexturesProvider _horizonTexturesProvider;

    protected virtual bool TrySetSkybox(IEltadorInstance eltador, Func<Type, ISingleValueObject> getSetting)
    {
        bool SkyboxFileExists(string path)
        {
            var skyboxId = Path.GetFileNameWithoutExtension(path);
            return _fileSystemProvider.Exists(path) 
                || _horizonTexturesProvider.GetAvailableTextures().FirstOrDefault(v => v.Id == skyboxId) is not null;
        }
        // Loads the skybox from a file only when the horizon source is "[Skybox]" and the path
        // exists. It also loads when the file name without extension matches a horizon texture id,
        // so "skies/dusk.hdr" matches id "dusk". Otherwise both renderer variables are reset to
        // empty and false.
        bool isSkyboxSource = getSetting.GetValue<Setting.HorizonSource, string>() == "[Skybox]";
        string skyboxFilePath = getSetting.GetValue<Setting.SkyboxFile, string>();
        bool setSkyboxFromFile = isSkyboxSource && SkyboxFileExists(skyboxFilePath);
        string skyboxFileName = setSkyboxFromFile ? Path.GetFileName(skyboxFilePath) : string.Empty;
        Setter.Set(eltador, "r_skyboxFile", skyboxFileName);
        Setter.Set(eltador, "r_skyBoxFromFile", setSkyboxFromFile);
        return setSkyboxFromFile;
    }

    protected virtual void OnApplySettingFailed(Type settingType, Exception ex)
    {
    }

    private void SetHorizonSourceAndTexture(IEltadorInstance eltador, Func<Type, ISingleValueObject> getSetting)
    {
        // A file skybox takes precedence and turns the horizon plate off.
        if (TrySetSkybox(eltador, getSetting))
        {
            Setter.Set(eltador, "r_horizonPlate", false);
            return;
        }
        // SingleOrDefault throws if two textures share the id. ApplySettings routes that exception
        // to OnApplySettingFailed.
        var texture = _horizonTexturesProvider.GetAvailableTextures().SingleOrDefault(x => x.Id == getSetting.GetValue<Setting.HorizonSource, string>());
        // An unknown source or "[Clear]" disables the plate without touching the plate texture.
        if (texture == null || texture.Id == "[Clear]")
        {
            Setter.Set(eltador, "r_horizonPlate", false);
        }
        else
        {
            Setter.Set(eltador, "r_horizonPlate", true);
            Setter.Set(eltador, "r_horizonPlateTexture", texture.FileName);
        }
    }
}
