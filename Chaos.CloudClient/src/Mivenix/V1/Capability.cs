#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mivenix.V1 {

  /// <summary>Capabilities of the Eltador Launcher and the Eltador Plugin</summary>
  public enum Capability {
    /// <summary>This capability is not known</summary>
    [pbr::OriginalName("CAPABILITY_UNSPECIFIED")] Unspecified = 0,
    /// <summary>Launcher/Plugin can generate preview images</summary>
    [pbr::OriginalName("CAPABILITY_GENERATE_PREVIEW")] GeneratePreview = 1,
    /// <summary>Launcher/Plugin can check the scene for diagnostics issues before rendering</summary>
    [pbr::OriginalName("CAPABILITY_RUN_SCENE_DIAGNOSTICS")] RunSceneDiagnostics = 2,
    /// <summary>Launcher/Plugin supports rendering in the MIVENIX in background mode (no UI)</summary>
    [pbr::OriginalName("CAPABILITY_RUN_IN_BACKGROUND")] RunInBackground = 3,
    /// <summary>Launcher/Plugin can exports the image when the user cancels the render process</summary>
    [pbr::OriginalName("CAPABILITY_NO_CANCEL_EXPORT")] NoCancelExport = 5,
    /// <summary>Launcher/Plugin can export a region of the image</summary>
    [pbr::OriginalName("CAPABILITY_EXPORT_REGION")] ExportRegion = 6,
    /// <summary>Launcher/Plugin can show Start over buttons</summary>
    [pbr::OriginalName("CAPABILITY_START_OVER_BUTTONS")] StartOverButtons = 7,
  }

  /// <summary>Severity level of an error</summary>
  public enum ErrorLevel {
    /// <summary>
    /// Values match SceneErrorSeverity one to one, so a cast between the two enums keeps meaning
    /// only while both stay numbered alike.
    /// </summary>
    [pbr::OriginalName("ERROR_LEVEL_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// A value the peer sends but this enum lacks still parses, as a number with no named member.
    /// </summary>
    [pbr::OriginalName("ERROR_LEVEL_WARNING")] Warning = 1,
    [pbr::OriginalName("ERROR_LEVEL_ERROR")] Error = 2,
  }

  /// <summary>Type of the Naming part</summary>
  public enum NamingPartType {
    /// <summary>This naming part is not known</summary>
    [pbr::OriginalName("NAMING_PART_TYPE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>Fixed rendering of a text</summary>
    [pbr::OriginalName("NAMING_PART_TYPE_BASE_NAME")] BaseName = 1,
    /// <summary>Replacement for the {frame} string</summary>
    [pbr::OriginalName("NAMING_PART_TYPE_FRAME_NUMBER")] FrameNumber = 2,
    /// <summary>Replacement for the {element} string</summary>
    [pbr::OriginalName("NAMING_PART_TYPE_RENDER_ELEMENT")] RenderElement = 3,
    /// <summary>Replacement for the {camera} string</summary>
    [pbr::OriginalName("NAMING_PART_TYPE_CAMERA")] Camera = 4,
  }

  /// <summary>Render engine chosen by the user</summary>
  public enum RenderEngine {
    /// <summary>
    /// Zero is the protobuf default, so a message without an engine reads as Unspecified rather
    /// than as any real engine.
    /// </summary>
    [pbr::OriginalName("RENDER_ENGINE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("RENDER_ENGINE_RTX")] Rtx = 1,
    /// <summary>
    /// Wire values come from the protobuf numbers, not member order, so renaming is harmless but
    /// renumbering breaks peers built from the same schema.
    /// </summary>
    [pbr::OriginalName("RENDER_ENGINE_CUDA")] Cuda = 2,
    [pbr::OriginalName("RENDER_ENGINE_CPU")] Cpu = 3,
  }

  /// <summary>Render mode chosen by the user</summary>
  public enum RenderMode {
    /// <summary>
    /// Zero is the protobuf default, so an unset mode reads as Unspecified, not as Progressive.
    /// </summary>
    [pbr::OriginalName("RENDER_MODE_UNSPECIFIED")] Unspecified = 0,
    /// <summary>
    /// Checks against Progressive or Bucket must still handle Unspecified and unknown numbers.
    /// </summary>
    [pbr::OriginalName("RENDER_MODE_PROGRESSIVE")] Progressive = 1,
    [pbr::OriginalName("RENDER_MODE_BUCKET")] Bucket = 2,
  }

}

#endregion Designer generated code
