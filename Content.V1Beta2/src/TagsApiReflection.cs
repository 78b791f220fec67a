#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

#region Messages
/// <summary>
/// Holder for reflection information generated from v1beta2/tags_api.proto
/// </summary>
public static class TagsApiReflection {
  #region Descriptor
  /// <summary>File descriptor for v1beta2/tags_api.proto</summary>
  public static pbr::FileDescriptor Descriptor {
    // Returns the single descriptor built by the static constructor, and every caller receives the
    // same instance. The runtime runs that constructor before the first access to any static
    // member, so a caller never sees the field unassigned. If construction throws, for example a
    // FormatException from bad base64 or a descriptor that fails to build, every access raises
    // TypeInitializationException instead of returning null.
    get { return descriptor; }
  }
  /// <summary>
  /// Backing store for Descriptor, assigned once at the end of the static constructor and written
  /// nowhere else in the class. It is not readonly, but the assignment happens only during type
  /// initialization. The runtime serializes that across threads, so readers on other threads see
  /// the fully built descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Static constructor; the runtime runs it at most once and blocks other threads that touch the
  /// type until it finishes. The byte image is decoded first. TagTypesReflection.Descriptor is then
  /// read inside the argument list, which triggers that class's own initialization, so the
  /// dependency descriptor exists before FromGeneratedCode needs it. If TagTypesReflection fails to
  /// initialize, this type fails as well and stays unusable for the rest of the process.
  /// </summary>
  static TagsApiReflection() {
    // string.Concat joins the chunks with no separator, so the base64 text is the exact
    // concatenation of the pieces in order. Reordering or dropping a chunk changes the decoded
    // bytes. Convert.FromBase64String skips whitespace but throws FormatException for any other
    // non-base64 character or an invalid length, and that surfaces as a type initialization
    // failure. The decoded bytes must stay in step with the CLR type list passed below.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZ2MWJldGEyL3RhZ3NfYXBpLnByb3RvEg9jb250ZW50LnYxYmV0YTIaF3Yx",
          "YmV0YTIvdGFnX3R5cGVzLnByb3RvIlIKEkZpbmRBbGxUYWdzUmVxdWVzdBI8",
          "ChF2aXNpYmlsaXR5X29wdGlvbhgBIAEoDjIhLmNvbnRlbnQudjFiZXRhMi5W",
          "aXNpYmlsaXR5T3B0aW9uIjkKE0ZpbmRBbGxUYWdzUmVzcG9uc2USIgoEdGFn",
          "cxgBIAMoCzIULmNvbnRlbnQudjFiZXRhMi5UYWciUwoTRmluZFJvb3RUYWdz",
          "UmVxdWVzdBI8ChF2aXNpYmlsaXR5X29wdGlvbhgBIAEoDjIhLmNvbnRlbnQu",
          "djFiZXRhMi5WaXNpYmlsaXR5T3B0aW9uIjoKFEZpbmRSb290VGFnc1Jlc3Bv",
          "bnNlEiIKBHRhZ3MYASADKAsyFC5jb250ZW50LnYxYmV0YTIuVGFnImQKFEZp",
          "bmRDaGlsZFRhZ3NSZXF1ZXN0Eg4KBnRhZ19pZBgBIAEoDRI8ChF2aXNpYmls",
          "aXR5X29wdGlvbhgCIAEoDjIhLmNvbnRlbnQudjFiZXRhMi5WaXNpYmlsaXR5",
          "T3B0aW9uIjsKFUZpbmRDaGlsZFRhZ3NSZXNwb25zZRIiCgR0YWdzGAEgAygL",
          "MhQuY29udGVudC52MWJldGEyLlRhZyL2AgoRQ3JlYXRlVGFnc1JlcXVlc3QS",
          "OwoEdGFncxgBIAMoCzItLmNvbnRlbnQudjFiZXRhMi5DcmVhdGVUYWdzUmVx",
          "dWVzdC5UYWdPcHRpb25zEkEKB3BhcmVudHMYAiADKAsyMC5jb250ZW50LnYx",
          "YmV0YTIuQ3JlYXRlVGFnc1JlcXVlc3QuUGFyZW50T3B0aW9ucxq8AQoKVGFn",
          "T3B0aW9ucxINCgVsYWJlbBgBIAEoCRINCgVjb2xvchgCIAEoCRISCgp3ZWxs",
          "X2tub3duGAMgASgIEg8KB3ByZXZpZXcYBCABKAkSEgoKdmlzaWJpbGl0eRgF",
          "IAEoCBITCgtkZXNjcmlwdGlvbhgGIAEoCRIMCgRsb2dvGAcgASgJEgwKBGhl",
          "cm8YCCABKAkSEAoIaW50ZXJuYWwYCSABKAgSFAoMZG93bmxvYWRhYmxlGAog",
          "ASgIGiIKDVBhcmVudE9wdGlvbnMSEQoJcGFyZW50X2lkGAEgASgNIjgKEkNy",
          "ZWF0ZVRhZ3NSZXNwb25zZRIiCgR0YWdzGAEgAygLMhQuY29udGVudC52MWJl",
          "dGEyLlRhZyI1Cg9MaW5rVGFnc1JlcXVlc3QSDwoHdGFnX2lkcxgBIAMoDRIR",
          "CglwYXJlbnRfaWQYAiABKA0iEgoQTGlua1RhZ3NSZXNwb25zZSI3ChFVbmxp",
          "bmtUYWdzUmVxdWVzdBIPCgd0YWdfaWRzGAEgAygNEhEKCXBhcmVudF9pZBgC",
          "IAEoDSIUChJVbmxpbmtUYWdzUmVzcG9uc2UirAQKEFVwZGF0ZVRhZ1JlcXVl",
          "c3QSPwoIc2VsZWN0b3IYASABKAsyLS5jb250ZW50LnYxYmV0YTIuVXBkYXRl",
          "VGFnUmVxdWVzdC5UYWdTZWxlY3RvchIPCgVsYWJlbBgCIAEoCUgAEg8KBWNv",
          "bG9yGAMgASgJSAESFAoKd2VsbF9rbm93bhgEIAEoCEgCEhEKB3ByZXZpZXcY",
          "BSABKAlIAxIZCg9pc19udWxsX3ByZXZpZXcYBiABKAhIAxIPCgdwYXJlbnRz",
          "GAcgAygNEhQKCnZpc2liaWxpdHkYCCABKAhIBBIVCgtkZXNjcmlwdGlvbhgJ",
          "IAEoCUgFEg4KBGhlcm8YCiABKAlIBhIOCgRsb2dvGAsgASgJSAcSEgoIaW50",
          "ZXJuYWwYDCABKAhICBIWCgxkb3dubG9hZGFibGUYDSABKAhICRoZCgtUYWdT",
          "ZWxlY3RvchIKCgJpZBgBIAEoDUIQCg5vcHRpb25hbF9sYWJlbEIQCg5vcHRp",
          "b25hbF9jb2xvckIVChNvcHRpb25hbF93ZWxsX2tub3duQhIKEG9wdGlvbmFs",
          "X3ByZXZpZXdCFQoTb3B0aW9uYWxfdmlzaWJpbGl0eUIWChRvcHRpb25hbF9k",
          "ZXNjcmlwdGlvbkIPCg1vcHRpb25hbF9oZXJvQg8KDW9wdGlvbmFsX2xvZ29C",
          "EwoRb3B0aW9uYWxfaW50ZXJuYWxCFwoVb3B0aW9uYWxfZG93bmxvYWRhYmxl",
          "IhMKEVVwZGF0ZVRhZ1Jlc3BvbnNlIiIKEERlbGV0ZVRhZ1JlcXVlc3QSDgoG",
          "dGFnX2lkGAEgASgNIvgBChFEZWxldGVUYWdSZXNwb25zZRI/CgpjaGlsZF90",
          "YWdzGAEgAygLMisuY29udGVudC52MWJldGEyLkRlbGV0ZVRhZ1Jlc3BvbnNl",
          "LkNoaWxkVGFnEk0KEWFzc2lnbmVkX3BhY2thZ2VzGAIgAygLMjIuY29udGVu",
          "dC52MWJldGEyLkRlbGV0ZVRhZ1Jlc3BvbnNlLkFzc2lnbmVkUGFja2FnZRol",
          "CghDaGlsZFRhZxIKCgJpZBgBIAEoDRINCgVsYWJlbBgCIAEoCRosCg9Bc3Np",
          "Z25lZFBhY2thZ2USCgoCaWQYASABKAkSDQoFbGFiZWwYAiABKAkiOwoVRGVs",
          "ZXRlVGFnSW1hZ2VSZXF1ZXN0Eg4KBnRhZ19pZBgBIAEoDRISCgppbWFnZV9w",
          "YXRoGAIgASgJIhgKFkRlbGV0ZVRhZ0ltYWdlUmVzcG9uc2Ui/QEKDk1vdmVU",
          "YWdSZXF1ZXN0Eg4KBnRhZ19pZBgBIAEoDRISCgpzaWJsaW5nX2lkGAIgASgN",
          "EhEKCXBhcmVudF9pZBgDIAEoDRI8CglkaXJlY3Rpb24YBSABKA4yKS5jb250",
          "ZW50LnYxYmV0YTIuTW92ZVRhZ1JlcXVlc3QuRGlyZWN0aW9uInYKCURpcmVj",
          "dGlvbhIVChFESVJFQ1RJT05fSU5WQUxJRBAAEhQKEERJUkVDVElPTl9CRUZP",
          "UkUQARITCg9ESVJFQ1RJT05fQUZURVIQAhIRCg1ESVJFQ1RJT05fVE9QEAMS",
          "FAoQRElSRUNUSU9OX0JPVFRPTRAEIjsKD01vdmVUYWdSZXNwb25zZRIRCgl0",
          "YWdfb3JkZXIYASABKA0SFQoNbmVlZHNfcmVmcmVzaBgCIAEoCDL4BgoHVGFn",
          "c0FQSRJYCgtGaW5kQWxsVGFncxIjLmNvbnRlbnQudjFiZXRhMi5GaW5kQWxs",
          "VGFnc1JlcXVlc3QaJC5jb250ZW50LnYxYmV0YTIuRmluZEFsbFRhZ3NSZXNw",
          "b25zZRJbCgxGaW5kUm9vdFRhZ3MSJC5jb250ZW50LnYxYmV0YTIuRmluZFJv",
          "b3RUYWdzUmVxdWVzdBolLmNvbnRlbnQudjFiZXRhMi5GaW5kUm9vdFRhZ3NS",
          "ZXNwb25zZRJeCg1GaW5kQ2hpbGRUYWdzEiUuY29udGVudC52MWJldGEyLkZp",
          "bmRDaGlsZFRhZ3NSZXF1ZXN0GiYuY29udGVudC52MWJldGEyLkZpbmRDaGls",
          "ZFRhZ3NSZXNwb25zZRJVCgpDcmVhdGVUYWdzEiIuY29udGVudC52MWJldGEy",
          "LkNyZWF0ZVRhZ3NSZXF1ZXN0GiMuY29udGVudC52MWJldGEyLkNyZWF0ZVRh",
          "Z3NSZXNwb25zZRJPCghMaW5rVGFncxIgLmNvbnRlbnQudjFiZXRhMi5MaW5r",
          "VGFnc1JlcXVlc3QaIS5jb250ZW50LnYxYmV0YTIuTGlua1RhZ3NSZXNwb25z",
          "ZRJVCgpVbmxpbmtUYWdzEiIuY29udGVudC52MWJldGEyLlVubGlua1RhZ3NS",
          "ZXF1ZXN0GiMuY29udGVudC52MWJldGEyLlVubGlua1RhZ3NSZXNwb25zZRJS",
          "CglVcGRhdGVUYWcSIS5jb250ZW50LnYxYmV0YTIuVXBkYXRlVGFnUmVxdWVz",
          "dBoiLmNvbnRlbnQudjFiZXRhMi5VcGRhdGVUYWdSZXNwb25zZRJSCglEZWxl",
          "dGVUYWcSIS5jb250ZW50LnYxYmV0YTIuRGVsZXRlVGFnUmVxdWVzdBoiLmNv",
          "bnRlbnQudjFiZXRhMi5EZWxldGVUYWdSZXNwb25zZRJhCg5EZWxldGVUYWdJ",
          "bWFnZRImLmNvbnRlbnQudjFiZXRhMi5EZWxldGVUYWdJbWFnZVJlcXVlc3Qa",
          "Jy5jb250ZW50LnYxYmV0YTIuRGVsZXRlVGFnSW1hZ2VSZXNwb25zZRJMCgdN",
          "b3ZlVGFnEh8uY29udGVudC52MWJldGEyLk1vdmVUYWdSZXF1ZXN0GiAuY29u",
          "dGVudC52MWJldGEyLk1vdmVUYWdSZXNwb25zZUJhChNjb20uY29udGVudC52",
          "MWJldGEyQgxUYWdzQXBpUHJvdG9QAVoQLi9jb250ZW50djFiZXRhMqICA0NY",
          "WKoCD0NvbnRlbnQuVjFCZXRhMsoCD0NvbnRlbnRcVjFCZXRhMmIGcHJvdG8z"));
    // FromGeneratedCode pairs the descriptor's messages with the GeneratedClrTypeInfo entries by
    // position. The 20 top-level entries must therefore follow the message order in the byte
    // image, and each property-name array must follow its message's field order. Each entry passes
    // CLR type, parser, property names, oneof names, nested enums, extensions and nested messages.
    // The two leading nulls mean no file-level enums or extensions. Entries with null property
    // names (LinkTagsResponse, UnlinkTagsResponse, UpdateTagResponse, DeleteTagImageResponse)
    // expose no properties. UpdateTagRequest lists 13 properties and 10 oneof names, and
    // MoveTagRequest registers its nested Direction enum.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Content.V1Beta2.TagTypesReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindAllTagsRequest), global::Content.V1Beta2.FindAllTagsRequest.Parser, new[]{ "VisibilityOption" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindAllTagsResponse), global::Content.V1Beta2.FindAllTagsResponse.Parser, new[]{ "Tags" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindRootTagsRequest), global::Content.V1Beta2.FindRootTagsRequest.Parser, new[]{ "VisibilityOption" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindRootTagsResponse), global::Content.V1Beta2.FindRootTagsResponse.Parser, new[]{ "Tags" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindChildTagsRequest), global::Content.V1Beta2.FindChildTagsRequest.Parser, new[]{ "TagId", "VisibilityOption" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.FindChildTagsResponse), global::Content.V1Beta2.FindChildTagsResponse.Parser, new[]{ "Tags" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.CreateTagsRequest), global::Content.V1Beta2.CreateTagsRequest.Parser, new[]{ "Tags", "Parents" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.CreateTagsRequest.Types.TagOptions), global::Content.V1Beta2.CreateTagsRequest.Types.TagOptions.Parser, new[]{ "Label", "Color", "WellKnown", "Preview", "Visibility", "Description", "Logo", "Hero", "Internal", "Downloadable" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.CreateTagsRequest.Types.ParentOptions), global::Content.V1Beta2.CreateTagsRequest.Types.ParentOptions.Parser, new[]{ "ParentId" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.CreateTagsResponse), global::Content.V1Beta2.CreateTagsResponse.Parser, new[]{ "Tags" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.LinkTagsRequest), global::Content.V1Beta2.LinkTagsRequest.Parser, new[]{ "TagIds", "ParentId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.LinkTagsResponse), global::Content.V1Beta2.LinkTagsResponse.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UnlinkTagsRequest), global::Content.V1Beta2.UnlinkTagsRequest.Parser, new[]{ "TagIds", "ParentId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UnlinkTagsResponse), global::Content.V1Beta2.UnlinkTagsResponse.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UpdateTagRequest), global::Content.V1Beta2.UpdateTagRequest.Parser, new[]{ "Selector", "Label", "Color", "WellKnown", "Preview", "IsNullPreview", "Parents", "Visibility", "Description", "Hero", "Logo", "Internal", "Downloadable" }, new[]{ "OptionalLabel", "OptionalColor", "OptionalWellKnown", "OptionalPreview", "OptionalVisibility", "OptionalDescription", "OptionalHero", "OptionalLogo", "OptionalInternal", "OptionalDownloadable" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UpdateTagRequest.Types.TagSelector), global::Content.V1Beta2.UpdateTagRequest.Types.TagSelector.Parser, new[]{ "Id" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UpdateTagResponse), global::Content.V1Beta2.UpdateTagResponse.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagRequest), global::Content.V1Beta2.DeleteTagRequest.Parser, new[]{ "TagId" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagResponse), global::Content.V1Beta2.DeleteTagResponse.Parser, new[]{ "ChildTags", "AssignedPackages" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagResponse.Types.ChildTag), global::Content.V1Beta2.DeleteTagResponse.Types.ChildTag.Parser, new[]{ "Id", "Label" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagResponse.Types.AssignedPackage), global::Content.V1Beta2.DeleteTagResponse.Types.AssignedPackage.Parser, new[]{ "Id", "Label" }, null, null, null, null)}),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagImageRequest), global::Content.V1Beta2.DeleteTagImageRequest.Parser, new[]{ "TagId", "ImagePath" }, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DeleteTagImageResponse), global::Content.V1Beta2.DeleteTagImageResponse.Parser, null, null, null, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.MoveTagRequest), global::Content.V1Beta2.MoveTagRequest.Parser, new[]{ "TagId", "SiblingId", "ParentId", "Direction" }, null, new[]{ typeof(global::Content.V1Beta2.MoveTagRequest.Types.Direction) }, null, null),
          new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.MoveTagResponse), global::Content.V1Beta2.MoveTagResponse.Parser, new[]{ "TagOrder", "NeedsRefresh" }, null, null, null, null)
        }));
  }
  #endregion
}
#endregion  // Messages
}
#endregion  // Designer generated code
