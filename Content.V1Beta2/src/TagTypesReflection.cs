#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  /// <summary>Holder for reflection information generated from v1beta2/tag_types.proto</summary>
  public static class TagTypesReflection {
    /// <summary>
    /// Assigned only in the static constructor, which the runtime runs before the first access to
    /// Descriptor, so readers get the built value.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>File descriptor for tag_types.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// The CLR runs this once per application domain and makes it thread-safe. If it throws, any
    /// later use of the class fails with TypeInitializationException.
    /// </summary>
    static TagTypesReflection() {
      // The concatenated pieces form one base64 string that decodes to the serialized descriptor
      // bytes.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chd2MWJldGEyL3RhZ190eXBlcy5wcm90bxIPY29udGVudC52MWJldGEyIoUE",
            "CgNUYWcSCgoCaWQYASABKA0SDwoHcGFyZW50cxgCIAMoDRI6CgxwcmVzZW50",
            "YXRpb24YAyABKAsyJC5jb250ZW50LnYxYmV0YTIuVGFnLlRhZ1ByZXNlbnRh",
            "dGlvbhINCgVvcmRlchgEIAMoDRI8Cg90YWdnZWRfcGFja2FnZXMYBSABKAsy",
            "Iy5jb250ZW50LnYxYmV0YTIuVGFnLlRhZ2dlZFBhY2thZ2VzGusBCg9UYWdQ",
            "cmVzZW50YXRpb24SDQoFbGFiZWwYASABKAkSDQoFY29sb3IYAiABKAkSEgoK",
            "d2VsbF9rbm93bhgDIAEoCBIPCgdwcmV2aWV3GAQgASgJEhIKCnZpc2liaWxp",
            "dHkYBSABKAgSEwoLZGVzY3JpcHRpb24YBiABKAkSDAoEbG9nbxgHIAEoCRIM",
            "CgRoZXJvGAggASgJEhgKEHRyYW5zbGF0ZWRfbGFiZWwYCSABKAkSEAoIaW50",
            "ZXJuYWwYCiABKAgSDgoGY3VzdG9tGAsgASgIEhQKDGRvd25sb2FkYWJsZRgM",
            "IAEoCBpqCg5UYWdnZWRQYWNrYWdlcxISCgpkb3dubG9hZGVkGAEgASgIEg0K",
            "BWxpa2VkGAIgASgIEhEKCXB1cmNoYXNlZBgDIAEoCBISCgpmb3JfdXBkYXRl",
            "GAQgASgIEg4KBmN1c3RvbRgFIAEoCCqNAQoQVmlzaWJpbGl0eU9wdGlvbhId",
            "ChlWSVNJQklMSVRZX09QVElPTl9JTlZBTElEEAASHwobVklTSUJJTElUWV9P",
            "UFRJT05fSU5WSVNJQkxFEAESHQoZVklTSUJJTElUWV9PUFRJT05fVklTSUJM",
            "RRACEhoKFlZJU0lCSUxJVFlfT1BUSU9OX0JPVEgQA0JiChNjb20uY29udGVu",
            "dC52MWJldGEyQg1UYWdUeXBlc1Byb3RvUAFaEC4vY29udGVudHYxYmV0YTKi",
            "AgNDWFiqAg9Db250ZW50LlYxQmV0YTLKAg9Db250ZW50XFYxQmV0YTJiBnBy",
            "b3RvMw=="));
      // The empty dependency array means no other proto files are imported. Each property name
      // list is matched to the message's fields by position, so its order must follow the field
      // order in the serialized descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Content.V1Beta2.VisibilityOption), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.Tag), global::Content.V1Beta2.Tag.Parser, new[]{ "Id", "Parents", "Presentation", "Order", "TaggedPackages" }, null, null, null, new pbr::GeneratedClrTypeInfo[] {
              new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.Tag.Types.TagPresentation), global::Content.V1Beta2.Tag.Types.TagPresentation.Parser, new[]{ "Label", "Color", "WellKnown", "Preview", "Visibility", "Description", "Logo", "Hero", "TranslatedLabel", "Internal", "Custom", "Downloadable" }, null, null, null, null),
              new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.Tag.Types.TaggedPackages), global::Content.V1Beta2.Tag.Types.TaggedPackages.Parser, new[]{ "Downloaded", "Liked", "Purchased", "ForUpdate", "Custom" }, null, null, null, null)})
          }));
    }
  }
}

#endregion Designer generated code
