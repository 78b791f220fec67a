/*
 * Builds the protobuf FileDescriptor for the Mivenix.V1 schema and exposes it through a static
 * read-only property. The static constructor decodes an embedded Base64 text into descriptor
 * bytes. It then passes those bytes to Google.Protobuf, together with a table that ties each
 * schema enum and message to its C# type, parser, property names and oneof names. The descriptor
 * field is written only in that constructor, so the first read of Descriptor runs it, and every
 * later read returns the same instance. The table registers five enum types and thirty-five
 * message types, with no extensions and no nested types.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mivenix.V1 {

  /// <summary>Holder for reflection information generated from Adapter/api.proto</summary>
  public static class ApiReflection {
    #region Descriptor
    /// <summary>File descriptor for Adapter/api.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the field the static constructor filled in. The runtime runs that constructor
      // before this getter is first used, so callers never see the field before assignment. If the
      // constructor throws, for example on malformed descriptor data, the getter is unreachable:
      // every access then raises TypeInitializationException for the whole class, not a null
      // result.
      get { return descriptor; }
    }
    /// <summary>
    /// Set exactly once, inside the static constructor, and never reassigned afterward. The public
    /// Descriptor property is its only reader. The CLR's type-initialization lock publishes the
    /// constructor's work before any thread reads it, so concurrent first reads see the fully built
    /// descriptor rather than a partial one.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain, before the first access to any static member of
    /// this class. The CLR serializes that run across threads. Decoding and cross-linking happen in
    /// two ordered steps: bytes first, then the descriptor. The second step needs the finished byte
    /// array and the already-loaded CLR types listed below.
    /// </summary>
    static ApiReflection() {
      // The serialized descriptor is stored as many short Base64 chunks joined by string.Concat.
      // FromBase64String turns the joined text back into raw bytes. A chunk can be edited only by
      // replacing the entire joined text with a new, correctly encoded whole; altering one piece
      // corrupts the byte stream, and the failure appears as a FormatException or a parse error at
      // type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChFBZGFwdGVyL2FwaS5wcm90bxIGb2NzLnYxIhgKFkRpc2NvdmVyV2ViVmll",
            "d1JlcXVlc3QiKgoXRGlzY292ZXJXZWJWaWV3UmVzcG9uc2USDwoHYWRkcmVz",
            "cxgBIAEoCSJ5ChNTdGFydEV4cG9ydFJlc3BvbnNlEh4KEXJ1bl9pbl9iYWNr",
            "Z3JvdW5kGAEgASgISACIAQESGgoNZXhwb3J0X3JlZ2lvbhgCIAEoCEgBiAEB",
            "QhQKEl9ydW5faW5fYmFja2dyb3VuZEIQCg5fZXhwb3J0X3JlZ2lvbiIOCgxT",
            "dG9wUmVzcG9uc2UiGAoSU3RvcEV4cG9ydFJlc3BvbnNlOgIYASIWChRDbG9z",
            "ZVNlc3Npb25SZXNwb25zZSIUChJDY2xvdWRFeGl0UmVzcG9uc2UiIQoRUHJl",
            "dmlld0NhbWVyYUluZm8SDAoEbmFtZRgBIAEoCSKYAQoXR2VuZXJhdGVQcmV2",
            "aWV3UmVzcG9uc2USDQoFd2lkdGgYASABKAUSDgoGaGVpZ2h0GAIgASgFEhgK",
            "C2ZyYW1lX3JhbmdlGAMgASgJSACIAQESNAoRcmVxdWVzdGVkX2NhbWVyYXMY",
            "BCADKAsyGS5vY3MudjEuUHJldmlld0NhbWVyYUluZm9CDgoMX2ZyYW1lX3Jh",
            "bmdlIh0KG1J1blNjZW5lRGlhZ25vc3RpY3NSZXNwb25zZSI9ChFDbG91ZEV2",
            "ZW50UmVxdWVzdBIoCgxjYXBhYmlsaXRpZXMYASADKA4yEi5vY3MudjEuQ2Fw",
            "YWJpbGl0eSITChFTdGFydE92ZXJSZXNwb25zZSIZChdXYXJuaW5nQ29udGlu",
            "dWVSZXNwb25zZSIXChVVcGxvYWRTdGFydGVkUmVzcG9uc2UiKQoWVXBsb2Fk",
            "RmluaXNoZWRSZXNwb25zZRIPCgdzdWNjZXNzGAEgASgIIs4FChJDbG91ZEV2",
            "ZW50UmVzcG9uc2USPAoVc3RhcnRfZXhwb3J0X3Jlc3BvbnNlGAEgASgLMhsu",
            "b2NzLnYxLlN0YXJ0RXhwb3J0UmVzcG9uc2VIABI+ChRzdG9wX2V4cG9ydF9y",
            "ZXNwb25zZRgCIAEoCzIaLm9jcy52MS5TdG9wRXhwb3J0UmVzcG9uc2VCAhgB",
            "SAASPgoWY2xvc2Vfc2Vzc2lvbl9yZXNwb25zZRgDIAEoCzIcLm9jcy52MS5D",
            "bG9zZVNlc3Npb25SZXNwb25zZUgAEjoKFGNjbG91ZF9leGl0X3Jlc3BvbnNl",
            "GAQgASgLMhoub2NzLnYxLkNjbG91ZEV4aXRSZXNwb25zZUgAEkQKGWdlbmVy",
            "YXRlX3ByZXZpZXdfcmVzcG9uc2UYBSABKAsyHy5vY3MudjEuR2VuZXJhdGVQ",
            "cmV2aWV3UmVzcG9uc2VIABJNCh5ydW5fc2NlbmVfZGlhZ25vc3RpY3NfcmVz",
            "cG9uc2UYBiABKAsyIy5vY3MudjEuUnVuU2NlbmVEaWFnbm9zdGljc1Jlc3Bv",
            "bnNlSAASOAoTc3RhcnRfb3Zlcl9yZXNwb25zZRgHIAEoCzIZLm9jcy52MS5T",
            "dGFydE92ZXJSZXNwb25zZUgAEi0KDXN0b3BfcmVzcG9uc2UYCCABKAsyFC5v",
            "Y3MudjEuU3RvcFJlc3BvbnNlSAASRAoZd2FybmluZ19jb250aW51ZV9yZXNw",
            "b25zZRgJIAEoCzIfLm9jcy52MS5XYXJuaW5nQ29udGludWVSZXNwb25zZUgA",
            "EjcKDnVwbG9hZF9zdGFydGVkGAogASgLMh0ub2NzLnYxLlVwbG9hZFN0YXJ0",
            "ZWRSZXNwb25zZUgAEjkKD3VwbG9hZF9maW5pc2hlZBgLIAEoCzIeLm9jcy52",
            "MS5VcGxvYWRGaW5pc2hlZFJlc3BvbnNlSABCBgoEZGF0YSI6ChJFeHBvcnRS",
            "ZWFkeVJlcXVlc3QSJAoGZXhwb3J0GAEgASgLMhQub2NzLnYxLkV4cG9ydE91",
            "dHB1dCIVChNFeHBvcnRSZWFkeVJlc3BvbnNlIiAKDEV4cG9ydE91dHB1dBIQ",
            "CghmaWxlcGF0aBgBIAEoCSKcAQoVVXBkYXRlU2V0dGluZ3NSZXF1ZXN0EhAK",
            "CGlzX2JhdGNoGAEgASgIEiYKBnNjZW5lcxgCIAMoCzIWLm9jcy52MS5SZW5k",
            "ZXJTZXR0aW5ncxI3Cg1yZW5kZXJlcl9pbmZvGAMgASgLMhsub2NzLnYxLlJl",
            "bmRlcmVySW5mb3JtYXRpb25IAIgBAUIQCg5fcmVuZGVyZXJfaW5mbyKAAQoT",
            "UmVuZGVyZXJJbmZvcm1hdGlvbhIMCgRuYW1lGAEgASgJEg8KB3ZlcnNpb24Y",
            "AiABKAkSFQoIYnVpbHRfYXQYAyABKAlIAIgBARIXCgpidWlsZF9oYXNoGAQg",
            "ASgJSAGIAQFCCwoJX2J1aWx0X2F0Qg0KC19idWlsZF9oYXNoIp0DCg5SZW5k",
            "ZXJTZXR0aW5ncxIVCghqb2JfbmFtZRgBIAEoCUgAiAEBEhIKBXdpZHRoGAIg",
            "ASgDSAGIAQESEwoGaGVpZ2h0GAMgASgDSAKIAQESGAoLZnJhbWVfcmFuZ2UY",
            "BCABKAlIA4gBARIXCgpmcmFtZV9zdGVwGAUgASgDSASIAQESJQoNc2NlbmVf",
            "Y2FtZXJhcxgGIAMoCzIOLm9jcy52MS5DYW1lcmESIwoGb3V0cHV0GAcgASgL",
            "Mg4ub2NzLnYxLk91dHB1dEgFiAEBEjAKDXJlbmRlcl9lbmdpbmUYCCABKA4y",
            "FC5vY3MudjEuUmVuZGVyRW5naW5lSAaIAQESLAoLcmVuZGVyX21vZGUYCSAB",
            "KA4yEi5vY3MudjEuUmVuZGVyTW9kZUgHiAEBQgsKCV9qb2JfbmFtZUIICgZf",
            "d2lkdGhCCQoHX2hlaWdodEIOCgxfZnJhbWVfcmFuZ2VCDQoLX2ZyYW1lX3N0",
            "ZXBCCQoHX291dHB1dEIQCg5fcmVuZGVyX2VuZ2luZUIOCgxfcmVuZGVyX21v",
            "ZGUiGAoWVXBkYXRlU2V0dGluZ3NSZXNwb25zZSJIChJTZXRQcm9ncmVzc1Jl",
            "cXVlc3QSEAoIcHJvZ3Jlc3MYASABKAUSFAoHbWVzc2FnZRgCIAEoCUgAiAEB",
            "QgoKCF9tZXNzYWdlIhUKE1NldFByb2dyZXNzUmVzcG9uc2UiFQoTQ2FuY2Vs",
            "VXBsb2FkUmVxdWVzdCIWChRDYW5jZWxVcGxvYWRSZXNwb25zZSJAChhSZXBv",
            "cnRFeHBvcnRFcnJvclJlcXVlc3QSJAoGZXJyb3JzGAEgAygLMhQub2NzLnYx",
            "LkdlbmVyaWNFcnJvciIbChlSZXBvcnRFeHBvcnRFcnJvclJlc3BvbnNlImwK",
            "DEdlbmVyaWNFcnJvchIhCgVsZXZlbBgBIAEoDjISLm9jcy52MS5FcnJvckxl",
            "dmVsEg8KB21lc3NhZ2UYAiABKAkSGAoLc2NlbmVfaW5kZXgYAyABKAVIAIgB",
            "AUIOCgxfc2NlbmVfaW5kZXgiQQoGT3V0cHV0Eg0KBXR5cGVzGAEgAygJEigK",
            "DG5hbWluZ19vcmRlchgCIAMoCzISLm9jcy52MS5OYW1pbmdQYXJ0IjUKBkNh",
            "bWVyYRIMCgRuYW1lGAEgASgJEg0KBXdpZHRoGAIgASgNEg4KBmhlaWdodBgD",
            "IAEoDSJBCgpOYW1pbmdQYXJ0EiQKBHR5cGUYASABKA4yFi5vY3MudjEuTmFt",
            "aW5nUGFydFR5cGUSDQoFdmFsdWUYAiABKAkiEgoQVGVybWluYXRlUmVxdWVz",
            "dCITChFUZXJtaW5hdGVSZXNwb25zZSrzAQoKQ2FwYWJpbGl0eRIaChZDQVBB",
            "QklMSVRZX1VOU1BFQ0lGSUVEEAASHwobQ0FQQUJJTElUWV9HRU5FUkFURV9Q",
            "UkVWSUVXEAESJAogQ0FQQUJJTElUWV9SVU5fU0NFTkVfRElBR05PU1RJQ1MQ",
            "AhIgChxDQVBBQklMSVRZX1JVTl9JTl9CQUNLR1JPVU5EEAMSHwobQ0FQQUJJ",
            "TElUWV9OT19DQU5DRUxfRVhQT1JUEAUSHAoYQ0FQQUJJTElUWV9FWFBPUlRf",
            "UkVHSU9OEAYSIQodQ0FQQUJJTElUWV9TVEFSVF9PVkVSX0JVVFRPTlMQBypZ",
            "CgpFcnJvckxldmVsEhsKF0VSUk9SX0xFVkVMX1VOU1BFQ0lGSUVEEAASFwoT",
            "RVJST1JfTEVWRUxfV0FSTklORxABEhUKEUVSUk9SX0xFVkVMX0VSUk9SEAIq",
            "cwoMUmVuZGVyRW5naW5lEh0KGVJFTkRFUl9FTkdJTkVfVU5TUEVDSUZJRUQQ",
            "ABIVChFSRU5ERVJfRU5HSU5FX1JUWBABEhYKElJFTkRFUl9FTkdJTkVfQ1VE",
            "QRACEhUKEVJFTkRFUl9FTkdJTkVfQ1BVEAMqXgoKUmVuZGVyTW9kZRIbChdS",
            "RU5ERVJfTU9ERV9VTlNQRUNJRklFRBAAEhsKF1JFTkRFUl9NT0RFX1BST0dS",
            "RVNTSVZFEAESFgoSUkVOREVSX01PREVfQlVDS0VUEAIqtwEKDk5hbWluZ1Bh",
            "cnRUeXBlEiAKHE5BTUlOR19QQVJUX1RZUEVfVU5TUEVDSUZJRUQQABIeChpO",
            "QU1JTkdfUEFSVF9UWVBFX0JBU0VfTkFNRRABEiEKHU5BTUlOR19QQVJUX1RZ",
            "UEVfRlJBTUVfTlVNQkVSEAISIwofTkFNSU5HX1BBUlRfVFlQRV9SRU5ERVJf",
            "RUxFTUVOVBADEhsKF05BTUlOR19QQVJUX1RZUEVfQ0FNRVJBEAQyhgUKEU9u",
            "ZUNsaWNrU3VibWl0QVBJElQKD0Rpc2NvdmVyV2ViVmlldxIeLm9jcy52MS5E",
            "aXNjb3ZlcldlYlZpZXdSZXF1ZXN0Gh8ub2NzLnYxLkRpc2NvdmVyV2ViVmll",
            "d1Jlc3BvbnNlIgASRwoKQ2xvdWRFdmVudBIZLm9jcy52MS5DbG91ZEV2ZW50",
            "UmVxdWVzdBoaLm9jcy52MS5DbG91ZEV2ZW50UmVzcG9uc2UiADABEkgKC0V4",
            "cG9ydFJlYWR5Ehoub2NzLnYxLkV4cG9ydFJlYWR5UmVxdWVzdBobLm9jcy52",
            "MS5FeHBvcnRSZWFkeVJlc3BvbnNlIgASUQoOVXBkYXRlU2V0dGluZ3MSHS5v",
            "Y3MudjEuVXBkYXRlU2V0dGluZ3NSZXF1ZXN0Gh4ub2NzLnYxLlVwZGF0ZVNl",
            "dHRpbmdzUmVzcG9uc2UiABJICgtTZXRQcm9ncmVzcxIaLm9jcy52MS5TZXRQ",
            "cm9ncmVzc1JlcXVlc3QaGy5vY3MudjEuU2V0UHJvZ3Jlc3NSZXNwb25zZSIA",
            "EksKDENhbmNlbFVwbG9hZBIbLm9jcy52MS5DYW5jZWxVcGxvYWRSZXF1ZXN0",
            "Ghwub2NzLnYxLkNhbmNlbFVwbG9hZFJlc3BvbnNlIgASWgoRUmVwb3J0RXhw",
            "b3J0RXJyb3ISIC5vY3MudjEuUmVwb3J0RXhwb3J0RXJyb3JSZXF1ZXN0GiEu",
            "b2NzLnYxLlJlcG9ydEV4cG9ydEVycm9yUmVzcG9uc2UiABJCCglUZXJtaW5h",
            "dGUSGC5vY3MudjEuVGVybWluYXRlUmVxdWVzdBoZLm9jcy52MS5UZXJtaW5h",
            "dGVSZXNwb25zZSIAQgdaBS4vb2NzYgZwcm90bzM="));
      // FromGeneratedCode parses the bytes and takes an empty dependency array, meaning this
      // descriptor references no other files. It binds the CLR types by position: the five enum
      // types follow the order of enums in the data, and each message entry follows message order.
      // In each entry, the property-name array maps to field order and the second array gives
      // oneof names. A name appearing in both arrays, such as SceneIndex on GenericError or
      // RunInBackground on StartExportResponse, marks a single-field oneof that tracks presence,
      // whereas Data on CloudEventResponse is a shared oneof over its eleven listed properties.
      // Reordering, adding or dropping any entry breaks this alignment.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Mivenix.V1.Capability), typeof(global::Mivenix.V1.ErrorLevel), typeof(global::Mivenix.V1.RenderEngine), typeof(global::Mivenix.V1.RenderMode), typeof(global::Mivenix.V1.NamingPartType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.DiscoverWebViewRequest), global::Mivenix.V1.DiscoverWebViewRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.DiscoverWebViewResponse), global::Mivenix.V1.DiscoverWebViewResponse.Parser, new[]{ "Address" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.StartExportResponse), global::Mivenix.V1.StartExportResponse.Parser, new[]{ "RunInBackground", "ExportRegion" }, new[]{ "RunInBackground", "ExportRegion" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.StopResponse), global::Mivenix.V1.StopResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.StopExportResponse), global::Mivenix.V1.StopExportResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CloseSessionResponse), global::Mivenix.V1.CloseSessionResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CcloudExitResponse), global::Mivenix.V1.CcloudExitResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.PreviewCameraInfo), global::Mivenix.V1.PreviewCameraInfo.Parser, new[]{ "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.GeneratePreviewResponse), global::Mivenix.V1.GeneratePreviewResponse.Parser, new[]{ "Width", "Height", "FrameRange", "RequestedCameras" }, new[]{ "FrameRange" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.RunSceneDiagnosticsResponse), global::Mivenix.V1.RunSceneDiagnosticsResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CloudEventRequest), global::Mivenix.V1.CloudEventRequest.Parser, new[]{ "Capabilities" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.StartOverResponse), global::Mivenix.V1.StartOverResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.WarningContinueResponse), global::Mivenix.V1.WarningContinueResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.UploadStartedResponse), global::Mivenix.V1.UploadStartedResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.UploadFinishedResponse), global::Mivenix.V1.UploadFinishedResponse.Parser, new[]{ "Success" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CloudEventResponse), global::Mivenix.V1.CloudEventResponse.Parser, new[]{ "StartExportResponse", "StopExportResponse", "CloseSessionResponse", "CcloudExitResponse", "GeneratePreviewResponse", "RunSceneDiagnosticsResponse", "StartOverResponse", "StopResponse", "WarningContinueResponse", "UploadStarted", "UploadFinished" }, new[]{ "Data" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.ExportReadyRequest), global::Mivenix.V1.ExportReadyRequest.Parser, new[]{ "Export" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.ExportReadyResponse), global::Mivenix.V1.ExportReadyResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.ExportOutput), global::Mivenix.V1.ExportOutput.Parser, new[]{ "Filepath" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.UpdateSettingsRequest), global::Mivenix.V1.UpdateSettingsRequest.Parser, new[]{ "IsBatch", "Scenes", "RendererInfo" }, new[]{ "RendererInfo" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.RendererInformation), global::Mivenix.V1.RendererInformation.Parser, new[]{ "Name", "Version", "BuiltAt", "BuildHash" }, new[]{ "BuiltAt", "BuildHash" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.RenderSettings), global::Mivenix.V1.RenderSettings.Parser, new[]{ "JobName", "Width", "Height", "FrameRange", "FrameStep", "SceneCameras", "Output", "RenderEngine", "RenderMode" }, new[]{ "JobName", "Width", "Height", "FrameRange", "FrameStep", "Output", "RenderEngine", "RenderMode" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.UpdateSettingsResponse), global::Mivenix.V1.UpdateSettingsResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.SetProgressRequest), global::Mivenix.V1.SetProgressRequest.Parser, new[]{ "Progress", "Message" }, new[]{ "Message" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.SetProgressResponse), global::Mivenix.V1.SetProgressResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CancelUploadRequest), global::Mivenix.V1.CancelUploadRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.CancelUploadResponse), global::Mivenix.V1.CancelUploadResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.ReportExportErrorRequest), global::Mivenix.V1.ReportExportErrorRequest.Parser, new[]{ "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.ReportExportErrorResponse), global::Mivenix.V1.ReportExportErrorResponse.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.GenericError), global::Mivenix.V1.GenericError.Parser, new[]{ "Level", "Message", "SceneIndex" }, new[]{ "SceneIndex" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.Output), global::Mivenix.V1.Output.Parser, new[]{ "Types_", "NamingOrder" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.Camera), global::Mivenix.V1.Camera.Parser, new[]{ "Name", "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.NamingPart), global::Mivenix.V1.NamingPart.Parser, new[]{ "Type", "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.TerminateRequest), global::Mivenix.V1.TerminateRequest.Parser, null, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Mivenix.V1.TerminateResponse), global::Mivenix.V1.TerminateResponse.Parser, null, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
