/*
 * Exposes scene settings to an unmanaged host through exported entry points that return Result
 * codes instead of throwing. LoadSceneData must succeed first: it fills _sceneData and
 * _lightPresets, which the query and apply methods read while holding Lock, and UnloadSceneData
 * clears them. Views and light presets are addressed by integer position, and a view's
 * LightPresetId uses the same numbering that GetLightPresetInfo and ApplyLightPreset accept. The
 * static constructor builds one Autofac container, and the apply methods resolve a fresh
 * EltadorInstance from it on each call.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Autofac;
using Eltador.FileSystem;
using Eltador.RendererApi;
using Eltador.Settings.Tests;

namespace Eltador.Settings.Native;

internal static class SceneDataApi
{
  /// <summary>
  /// Serializes the entry points that take it, so a load or unload cannot swap the scene fields
  /// while another call is reading them.
  /// </summary>
  private static readonly Lock Lock;

  /// <summary>
  /// Runs once, before the first entry point executes. EmptyLogger is a single instance that serves
  /// both logger interfaces, while EltadorInstance is not a singleton, so each Resolve returns a
  /// new object.
  /// </summary>
  static SceneDataApi()
  {
    var builder = new ContainerBuilder();
    builder.RegisterType<EmptyLogger>().As<ILogger, IRendererLogger>()
      .SingleInstance();
    builder.RegisterType<NativeFileSystemProvider>().As<IFileSystemProvider>()
      .SingleInstance();
    builder.RegisterInstance(EltadorNativeApi.DefaultInterface)
      .As<IEltadorApiNative>().SingleInstance();
    builder.RegisterType<EltadorInstance>().AsSelf().As<IEltadorInstance>();
    builder.RegisterModule<SettingsModule>();
    Container = builder.Build();
    Logger = Container.Resolve<ILogger>();
    ViewSettingsManager = Container.Resolve<ViewSettingsManager>();
    Lock = new Lock();
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(LoadSceneData))]
  public static Result LoadSceneData(nint filePath)
  {
    using var scope = Lock.EnterScope();
    unsafe
    {
      // Both fields are cleared before the load starts, so a failed load never leaves the previous
      // scene behind; later queries then report InvalidSceneData or -1.
      _sceneData = null;
      _lightPresets = null;
      try
      {
        // Reads a null-terminated UTF-16 string. A null pointer yields null, which the
        // IsNullOrEmpty check below rejects.
        var nativeFilePath = Marshal.PtrToStringUni(filePath);
        if (string.IsNullOrEmpty(nativeFilePath))
        {
          Logger.LogError("LoadSceneData: Invalid file path.");
          return Result.InvalidFilePath;
        }
        // Blocks on the async load because the native caller expects a synchronous Result.
        _sceneData = ViewSettingsManager.LoadSceneDataAsync(nativeFilePath)
          .GetAwaiter().GetResult();
        // Copying the presets into an OrderedDictionary gives each one a stable position to use as
        // its id; for presets A, B and C the ids are 0, 1 and 2.
        _lightPresets = new OrderedDictionary<Guid, LightPresetData>(
          _sceneData.LightPresets);
        return Result.Success;
      }
      catch (Exception ex)
      {
        Logger.LogException(ex, "LoadSceneData Error", LogLevel.Error);
        return Result.Exception;
      }
    }
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(UnloadSceneData))]
  public static Result UnloadSceneData()
  {
    using var scope = Lock.EnterScope();
    _sceneData = null;
    _lightPresets = null;
    return Result.Success;
  }

  /// <summary>
  /// Returns -1 when no scene is loaded, which keeps that case apart from a loaded scene that has
  /// zero views.
  /// </summary>
  [UnmanagedCallersOnly(EntryPoint = nameof(GetViewCount))]
  public static int GetViewCount() => _sceneData?.Views.Length ?? -1;

  [UnmanagedCallersOnly(EntryPoint = nameof(GetLightPresetCount))]
  public static int GetLightPresetCount() => _lightPresets?.Count ?? -1;

  [UnmanagedCallersOnly(EntryPoint = nameof(GetInitialLightPreset))]
  public static int GetInitialLightPreset()
  {
    using var scope = Lock.EnterScope();
    if (_sceneData == null || _lightPresets == null)
      return -1;
    // IndexOf also yields -1 when the active preset's Guid is not among the loaded presets.
    return _lightPresets.IndexOf(_sceneData.ActiveLightPreset);
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(GetViewInfo))]
  public static Result GetViewInfo(int index, IntPtr infoBuffer, int infoBufferSize)
  {
    using var scope = Lock.EnterScope();
    if (_sceneData == null || _lightPresets == null)
      return Result.InvalidSceneData;
    if (index >= _sceneData.Views.Length || index < 0)
      return Result.InvalidIndex;
    // The size must match exactly. With 4-byte ints, a 512-char UTF-16 name (1024 bytes) and a
    // 4-byte BOOL, ViewInfo marshals to 4 + 1024 + 4 + 4 = 1036 bytes.
    if (infoBufferSize != Marshal.SizeOf<ViewInfo>())
      return Result.InvalidBufferSize;
    var viewData = _sceneData.Views[index];
    // Id echoes the view's index, and LightPresetId is its preset's position, or -1 if that preset
    // was not loaded.
    var viewInfo = new ViewInfo
    {
      Id = index,
      Name = viewData.Name ?? string.Empty,
      IsDefault = viewData.IsDefault,
      LightPresetId = _lightPresets.IndexOf(viewData.LightPreset)
    };
    try
    {
      // Passing false means nothing already in the host's buffer is freed first. The name is
      // copied inline and cut to fit the fixed field.
      Marshal.StructureToPtr(viewInfo, infoBuffer, false);
      return Result.Success;
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "GetViewInfo Error", LogLevel.Error);
      return Result.Exception;
    }
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(GetLightPresetInfo))]
  public static Result GetLightPresetInfo(int index, IntPtr infoBuffer, int infoBufferSize)
  {
    using var scope = Lock.EnterScope();
    if (_sceneData == null || _lightPresets == null)
      return Result.InvalidSceneData;
    if (index >= _lightPresets.Count || index < 0)
      return Result.InvalidIndex;
    if (infoBufferSize != Marshal.SizeOf<LightPresetInfo>())
      return Result.InvalidBufferSize;
    // GetAt fetches the key/value pair by position, which is the same order that GetViewInfo's
    // IndexOf numbers presets.
    var entry = _lightPresets.GetAt(index);
    var lightPresetInfo = new LightPresetInfo
    {
      Id = index,
      Name = entry.Value.Name
    };
    try
    {
      Marshal.StructureToPtr(lightPresetInfo, infoBuffer, false);
      return Result.Success;
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "GetLightPresetInfo Error", LogLevel.Error);
      return Result.Exception;
    }
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(SwitchToView))]
  public static Result SwitchToView(nint rendererInstance, int viewId,
    CameraTransitionFlags transitionFlags)
  {
    using var scope = Lock.EnterScope();
    // Only _sceneData is checked here because this path never reads the preset dictionary.
    if (_sceneData == null)
      return Result.InvalidSceneData;
    if (viewId >= _sceneData.Views.Length || viewId < 0)
      return Result.InvalidIndex;
    var viewData = _sceneData.Views[viewId];
    try
    {
      // A new, non-singleton EltadorInstance is resolved for each call and attached to the host's
      // running renderer rather than starting one of its own.
      var rendererApi = Container.Resolve<EltadorInstance>();
      // Attaches to the renderer the host already runs rather than starting one; both out values
      // are ignored.
      rendererApi.AttachToExistingInstance(rendererInstance, null,
        out _, out _);
      // The cast converts the flags by numeric value, so each bit here must match the renderer's
      // CameraTransitionFlags.
      ViewSettingsManager.SwitchToViewAsync(rendererApi, viewData,
        _sceneData.GetVisualSettings(viewData.VisualSettingsPreset),
        (RendererApi.CameraTransitionFlags)transitionFlags).GetAwaiter().GetResult();
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "SwitchToView Error", LogLevel.Error);
      return Result.Exception;
    }
    return Result.Success;
  }

  [UnmanagedCallersOnly(EntryPoint = nameof(ApplyLightPreset))]
  public static Result ApplyLightPreset(nint rendererInstance, int lightPresetId)
  {
    using var scope = Lock.EnterScope();
    if (_sceneData == null || _lightPresets == null)
      return Result.InvalidSceneData;
    if (lightPresetId >= _lightPresets.Count || lightPresetId < 0)
      return Result.InvalidIndex;
    var lightPreset = _lightPresets.GetAt(lightPresetId);
    try
    {
      var rendererApi = Container.Resolve<EltadorInstance>();
      rendererApi.AttachToExistingInstance(rendererInstance, null,
        out _, out _);
      ViewSettingsManager.ApplyLightPreset(rendererApi, lightPreset.Value);
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "ApplyLightPreset Error", LogLevel.Error);
      return Result.Exception;
    }
    return Result.Success;
  }

  /// <summary>
  /// Bits combine, for example SetFlyMode | FlyToTarget = 3, and cross to the renderer unchanged.
  /// </summary>
  [Flags]
  internal enum CameraTransitionFlags : uint
  {
    None = 0,
    SetFlyMode = 1 << 0,
    FlyToTarget = 1 << 1,
    OptionalFlyToTarget = 1 << 2,
    AssumeDefaultPosition = 1 << 3,
    NoHomePosition = 1 << 4,
  }

  /// <summary>
  /// Runs the JSON converter tests without touching scene state, so it takes no lock.
  /// </summary>
  [UnmanagedCallersOnly(EntryPoint = nameof(TestJson))]
  public static Result TestJson()
  {
    try
    {
      NativeJsonConverterTests.RunAllTests();
      return Result.Success;
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "TestJson Error", LogLevel.Error);
      return Result.Exception;
    }
  }

  /// <summary>
  /// Preloads the renderer library, then lets the usage handler reload or free it on demand.
  /// hLibrary is captured by the handler, so the handler and the finally block share one handle,
  /// and zero means nothing is loaded.
  /// </summary>
  [UnmanagedCallersOnly(EntryPoint = nameof(TestEltador))]
  public static Result TestEltador()
  {
    Logger.LogInformation("API: Loading Renderer...");
    var hLibrary = nint.Zero;
    try
    {
      hLibrary = System.Runtime.InteropServices.NativeLibrary
        .Load(DebugRendererLibPath);
      Logger.LogInformation("API: Renderer Loaded");
      var rendererApi = Container.Resolve<IEltadorInstance>();
      rendererApi.OnLibraryUsageChanged += (_, args) =>
      {
        if (args.IsUsed)
        {
          Logger.LogInformation("API: Loading Renderer...");
          // Tells the instance which file to load the renderer from.
          args.FilePath = DebugRendererLibPath;
          if (hLibrary == nint.Zero)
          {
            hLibrary = System.Runtime.InteropServices.NativeLibrary
              .Load(DebugRendererLibPath);
            Logger.LogInformation("API: Renderer Loaded");
          }
        }
        else if (hLibrary != nint.Zero)
        {
          System.Runtime.InteropServices.NativeLibrary.Free(hLibrary);
          hLibrary = nint.Zero;
          Logger.LogInformation("API: Renderer Unloaded");
        }
      };
      // Starts a headless renderer, logs version details within an API scope, and stops it before
      // returning.
      rendererApi.StartHeadless(new StartupParameters());
      Logger.LogInformation("API Running: " + rendererApi.IsRunning);
      using (var apiScope = rendererApi.BeginApiScope())
      {
        var utilitiesApi = apiScope.GetUtilitiesApi();
        Logger.LogInformation("API Version: "
          + utilitiesApi.GetVersionWithBuild());
        Logger.LogInformation("API UtilitiesApi RuntimeType: "
          + utilitiesApi.GetType());
      }
      rendererApi.Stop();
      return Result.Success;
    }
    catch (Exception ex)
    {
      Logger.LogException(ex, "TestEltador Error", LogLevel.Error);
      return Result.Exception;
    }
    finally
    {
      // Frees the library only if the handler has not already released it.
      if (hLibrary != nint.Zero)
        System.Runtime.InteropServices.NativeLibrary.Free(hLibrary);
    }
  }

  /// <summary>
  /// Points at a renderer build under the current user's profile; it is used only by TestEltador.
  /// </summary>
  private static readonly string DebugRendererLibPath =
    Path.Combine(Environment.GetFolderPath(
      Environment.SpecialFolder.UserProfile),
      @"source\repos\Eltador.Product\Renderer\Bin64\Eltador.Renderer.dll");

  private static readonly IContainer Container;
  private static readonly ILogger Logger;
  private static readonly ViewSettingsManager ViewSettingsManager;
  /// <summary>
  /// Null until a load succeeds, and null again after UnloadSceneData.
  /// </summary>
  private static SceneData? _sceneData;
  private static OrderedDictionary<Guid, LightPresetData>? _lightPresets;

  /// <summary>
  /// Zero means success, and each failure has its own negative value for the host to test.
  /// </summary>
  internal enum Result
  {
    Success = 0,
    InvalidFilePath = -1,
    InvalidIndex = -2,
    InvalidBufferSize = -3,
    InvalidSceneData = -4,
    Exception = -5,
  }

  /// <summary>
  /// Field order and sizes form the contract with the host's struct, and GetViewInfo checks the
  /// buffer length against it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  private struct ViewInfo
  {
    public int Id;

    [field: MarshalAs(UnmanagedType.ByValTStr,
        SizeConst = MaxNameLength)]
    public string Name;

    /// <summary>
    /// With the default marshaling, a bool becomes a 4-byte BOOL.
    /// </summary>
    public bool IsDefault;
    public int LightPresetId;
  }

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
  private struct LightPresetInfo
  {
    public int Id;

    [field: MarshalAs(UnmanagedType.ByValTStr,
        SizeConst = MaxNameLength)]
    public string Name;
  }

  /// <summary>
  /// Writes to the console. Renderer messages get the "~~~~" prefix, Trace through Information go
  /// to stdout with "++++", Warning and above go to stderr with "----", and None is dropped.
  /// </summary>
  internal sealed class EmptyLogger : IRendererLogger, ILogger
  {
    public IDisposable BeginScope(string? textBegin,
      string? textEnd)
    {
      // Ignores both texts and returns a disposable that does nothing.
      return new EmptyDisposable();
    }

    public void Log(RendererLogLevel level, string? text)
    {
      System.Console.WriteLine("  ~~~~ " + text);
    }

    public bool IsEnabled(LogLevel level) => true;

    public void Log(LogLevel level, string text)
    {
      switch (level)
      {
        case LogLevel.Trace:
        case LogLevel.Debug:
        case LogLevel.Information:
          System.Console.WriteLine("  ++++ " + text);
          return;
        case LogLevel.Warning:
        case LogLevel.Error:
        case LogLevel.Critical:
          System.Console.Error.WriteLine("  ---- " + text);
          return;
        case LogLevel.None:
        default:
          return;
      }
    }

    private class EmptyDisposable : IDisposable
    {
      public void Dispose()
      {
      }
    }
  }

  /// <summary>
  /// Counted in UTF-16 characters, so each inline name field takes 1024 bytes.
  /// </summary>
  private const int MaxNameLength = 512;
}
