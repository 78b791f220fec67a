#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  /// <summary>Holder for reflection information generated from v1beta2/application_state_types.proto</summary>
  public static class ApplicationStateTypesReflection {
    #region Descriptor
    /// <summary>
    /// Reading this property is what usually starts the static constructor, so any code that needs
    /// reflection over these messages, such as JSON formatting or a message's own Descriptor, gets
    /// here first. If construction failed earlier, every later access throws
    /// TypeInitializationException instead of returning null, because the runtime does not retry a
    /// failed static constructor.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // No locking is needed, because the runtime guarantees the static constructor has finished
      // assigning the field before any thread can reach this getter.
      get { return descriptor; }
    }
    /// <summary>
    /// This field is assigned only once, at the end of the static constructor. It has no setter, so
    /// outside code cannot replace the descriptor that the message classes depend on.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor at most once and makes other threads wait until it
    /// finishes. All the work below therefore happens lazily, on first use of the class, and never
    /// twice. An exception thrown here leaves the whole class permanently unusable for the rest of
    /// the process.
    /// </summary>
    static ApplicationStateTypesReflection() {
      // The chunks are joined with string.Concat before decoding, so the split points have no
      // meaning. Only the complete string has to be valid base64; otherwise
      // Convert.FromBase64String throws FormatException, and that failure takes down the static
      // constructor. The decoded bytes are a serialized descriptor, and FromGeneratedCode below
      // parses them. The code does not read them anywhere else.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiV2MWJldGEyL2FwcGxpY2F0aW9uX3N0YXRlX3R5cGVzLnByb3RvEg9jb250",
            "ZW50LnYxYmV0YTIaGnYxYmV0YTIvaW1wb3J0X3R5cGVzLnByb3RvGh12MWJl",
            "dGEyL21hdGVyaWFsc190eXBlcy5wcm90bxohdjFiZXRhMi9ub3RpZmljYXRp",
            "b25zX3R5cGVzLnByb3RvItwBChBSdW5uaW5nU3RhdGVJbmZvEkUKDXJ1bm5p",
            "bmdfc3RhdGUYASABKA4yLi5jb250ZW50LnYxYmV0YTIuUnVubmluZ1N0YXRl",
            "SW5mby5SdW5uaW5nU3RhdGUigAEKDFJ1bm5pbmdTdGF0ZRIZChVSVU5OSU5H",
            "X1NUQVRFX0lOVkFMSUQQABIeChpSVU5OSU5HX1NUQVRFX0lOSVRJQUxJWklO",
            "RxABEhkKFVJVTk5JTkdfU1RBVEVfUlVOTklORxACEhoKFlJVTk5JTkdfU1RB",
            "VEVfU1RPUFBJTkcQAyKFAQoLVmVyc2lvbkluZm8SFwoPY3VycmVudF92ZXJz",
            "aW9uGAEgASgJEhQKDGJ1aWxkX251bWJlchgCIAEoCRIWCg5sYXRlc3RfdmVy",
            "c2lvbhgDIAEoCRIZChFyZWxlYXNlX25vdGVzX3VybBgEIAEoCRIUCgxkb3du",
            "bG9hZF91cmwYBSABKAkiyQEKEUNvbmZpZ3VyYXRpb25JbmZvEhkKEXdvcmtp",
            "bmdfZGlyZWN0b3J5GAEgASgJEhQKDGZyb250ZW5kX3VybBgCIAEoCRITCgti",
            "YWNrZW5kX3VybBgDIAEoCRIaChJsb2dfZmlsZV9kaXJlY3RvcnkYBCABKAkS",
            "IQoZZGVmYXVsdF93b3JraW5nX2RpcmVjdG9yeRgFIAEoCRIPCgdvZmZsaW5l",
            "GAYgASgIEgwKBHBvcnQYByABKAkSEAoIdGxzX3BvcnQYCCABKAkiIAoOQ29u",
            "bmVjdGlvbkluZm8SDgoGb25saW5lGAEgASgIIhoKB0FwaUluZm8SDwoHdmVy",
            "c2lvbhgBIAEoCSKNAQoXRG93bmxvYWRpbmdQYWNrYWdlU3RhdGUSEgoKcGFj",
            "a2FnZV9pZBgBIAEoCRIXCg9yZXZpc2lvbl9udW1iZXIYAiABKA0SEgoKdG90",
            "YWxfc2l6ZRgDIAEoDRIXCg9kb3dubG9hZGVkX3NpemUYBCABKA0SGAoQc3lz",
            "dGVtX3RyaWdnZXJlZBgFIAEoCCLnAQoaRG93bmxvYWRpbmdDb2xsZWN0aW9u",
            "U3RhdGUSCgoCaWQYASABKAkSHQoVdG90YWxfc2l6ZV9kZXByZWNhdGVkGAIg",
            "ASgNEiIKGmRvd25sb2FkZWRfc2l6ZV9kZXByZWNhdGVkGAMgASgNEhYKDnRv",
            "dGFsX3BhY2thZ2VzGAQgASgNEhsKE2Rvd25sb2FkZWRfcGFja2FnZXMYBSAB",
            "KA0SEgoKdG90YWxfc2l6ZRgGIAEoBBIXCg9kb3dubG9hZGVkX3NpemUYByAB",
            "KAQSGAoQc3lzdGVtX3RyaWdnZXJlZBgIIAEoCCKlAQoNRG93bmxvYWRTdGF0",
            "ZRJGChRkb3dubG9hZGluZ19wYWNrYWdlcxgBIAMoCzIoLmNvbnRlbnQudjFi",
            "ZXRhMi5Eb3dubG9hZGluZ1BhY2thZ2VTdGF0ZRJMChdkb3dubG9hZGluZ19j",
            "b2xsZWN0aW9ucxgCIAMoCzIrLmNvbnRlbnQudjFiZXRhMi5Eb3dubG9hZGlu",
            "Z0NvbGxlY3Rpb25TdGF0ZSLtAgoNVXNlckF1dGhTdGF0ZRIxCgR1c2VyGAEg",
            "ASgLMiMuY29udGVudC52MWJldGEyLlVzZXJBdXRoU3RhdGUuVXNlchI3Cgds",
            "aWNlbnNlGAIgASgLMiYuY29udGVudC52MWJldGEyLlVzZXJBdXRoU3RhdGUu",
            "TGljZW5zZRIUCgxzdXBwb3J0c191bGEYAyABKAgacgoEVXNlchIRCglhbm9u",
            "eW1vdXMYASABKAgSDwoHdXNlcl9pZBgCIAEoCRINCgVlbWFpbBgDIAEoCRIS",
            "CgpmaXJzdF9uYW1lGAQgASgJEhEKCWxhc3RfbmFtZRgFIAEoCRIQCghmZWF0",
            "dXJlcxgGIAMoCRpmCgdMaWNlbnNlEhQKDHByb2R1Y3RfY29kZRgBIAEoCRIU",
            "CgxsaWNlbnNlX3R5cGUYAiABKAkSFQoNYmlsbGluZ19jeWNsZRgDIAEoCRIY",
            "ChBwcm9kdWN0X3N1Yl90eXBlGAQgASgJIj0KBk9zVXNlchIQCgh1c2VybmFt",
            "ZRgBIAEoCRIQCghpc19hZG1pbhgCIAEoCBIPCgdvc19uYW1lGAMgASgJInkK",
            "DVByb3h5U2V0dGluZ3MSKAoEdHlwZRgBIAEoDjIaLmNvbnRlbnQudjFiZXRh",
            "Mi5Qcm94eVR5cGUSDAoEaG9zdBgCIAEoCRIMCgRwb3J0GAMgASgFEhAKCHVz",
            "ZXJuYW1lGAQgASgJEhAKCHBhc3N3b3JkGAUgASgJIkQKCUltcG9ydGVycxI3",
            "CglpbXBvcnRlcnMYASADKAsyJC5jb250ZW50LnYxYmV0YTIuSW1wb3J0ZXJE",
            "ZXNjcmlwdGlvbiL/AgoOUHVyY2hhc2VTdGF0dXMSEgoKcGFja2FnZV9pZBgB",
            "IAEoCRJFCg5wdXJjaGFzZV9lcnJvchgCIAEoDjItLmNvbnRlbnQudjFiZXRh",
            "Mi5QdXJjaGFzZVN0YXR1cy5QdXJjaGFzZUVycm9yIpECCg1QdXJjaGFzZUVy",
            "cm9yEhoKFlBVUkNIQVNFX0VSUk9SX0lOVkFMSUQQABIXChNQVVJDSEFTRV9F",
            "UlJPUl9OT05FEAESGwoXUFVSQ0hBU0VfRVJST1JfSU5URVJOQUwQAhIkCiBQ",
            "VVJDSEFTRV9FUlJPUl9QQUNLQUdFX05PVF9GT1VORBADEicKI1BVUkNIQVNF",
            "X0VSUk9SX0lOU1VGRklDSUVOVF9CQUxBTkNFEAQSKAokUFVSQ0hBU0VfRVJS",
            "T1JfUFVSQ0hBU0VfRlJFRV9QQUNLQUdFEAUSNQoxUFVSQ0hBU0VfRVJST1Jf",
            "UFVSQ0hBU0VfQUxSRUFEWV9QVVJDSEFTRURfUEFDS0FHRRAGIrIBChhEb3du",
            "bG9hZENvbGxlY3Rpb25TdGF0dXMSDgoGdGFnX2lkGAEgASgNEj4KBWVycm9y",
            "GAIgASgOMi8uY29udGVudC52MWJldGEyLkRvd25sb2FkQ29sbGVjdGlvblN0",
            "YXR1cy5FcnJvciJGCgVFcnJvchIRCg1FUlJPUl9JTlZBTElEEAASDgoKRVJS",
            "T1JfTk9ORRABEhoKFkVSUk9SX0VNUFRZX0NPTExFQ1RJT04QAiKnAQodQXBw",
            "bGljYXRpb25TdGF0ZU5vdGlmaWNhdGlvbnMSOwoRcmF3X25vdGlmaWNhdGlv",
            "bnMYASADKAsyIC5jb250ZW50LnYxYmV0YTIuUmF3Tm90aWZpY2F0aW9uEkkK",
            "GHByZWRlZmluZWRfbm90aWZpY2F0aW9ucxgCIAMoCzInLmNvbnRlbnQudjFi",
            "ZXRhMi5QcmVkZWZpbmVkTm90aWZpY2F0aW9uIlsKIkFwcGxpY2F0aW9uU3Rh",
            "dGVHZW5lcmF0ZWRNYXRlcmlhbHMSNQoJbWF0ZXJpYWxzGAEgAygLMiIuY29u",
            "dGVudC52MWJldGEyLkdlbmVyYXRlZE1hdGVyaWFsIvMGChBBcHBsaWNhdGlv",
            "blN0YXRlEj0KEnJ1bm5pbmdfc3RhdGVfaW5mbxgBIAEoCzIhLmNvbnRlbnQu",
            "djFiZXRhMi5SdW5uaW5nU3RhdGVJbmZvEjIKDHZlcnNpb25faW5mbxgCIAEo",
            "CzIcLmNvbnRlbnQudjFiZXRhMi5WZXJzaW9uSW5mbxI+ChJjb25maWd1cmF0",
            "aW9uX2luZm8YAyABKAsyIi5jb250ZW50LnYxYmV0YTIuQ29uZmlndXJhdGlv",
            "bkluZm8SOAoPY29ubmVjdGlvbl9pbmZvGAQgASgLMh8uY29udGVudC52MWJl",
            "dGEyLkNvbm5lY3Rpb25JbmZvEioKCGFwaV9pbmZvGAUgASgLMhguY29udGVu",
            "dC52MWJldGEyLkFwaUluZm8SNgoOZG93bmxvYWRfc3RhdGUYBiABKAsyHi5j",
            "b250ZW50LnYxYmV0YTIuRG93bmxvYWRTdGF0ZRI3Cg91c2VyX2F1dGhfc3Rh",
            "dGUYByABKAsyHi5jb250ZW50LnYxYmV0YTIuVXNlckF1dGhTdGF0ZRIoCgdv",
            "c191c2VyGAggASgLMhcuY29udGVudC52MWJldGEyLk9zVXNlchI2Cg5wcm94",
            "eV9zZXR0aW5ncxgJIAEoCzIeLmNvbnRlbnQudjFiZXRhMi5Qcm94eVNldHRp",
            "bmdzEi0KCWltcG9ydGVycxgKIAEoCzIaLmNvbnRlbnQudjFiZXRhMi5JbXBv",
            "cnRlcnMSOAoPcHVyY2hhc2Vfc3RhdHVzGAsgASgLMh8uY29udGVudC52MWJl",
            "dGEyLlB1cmNoYXNlU3RhdHVzEk0KGmRvd25sb2FkX2NvbGxlY3Rpb25fc3Rh",
            "dHVzGAwgASgLMikuY29udGVudC52MWJldGEyLkRvd25sb2FkQ29sbGVjdGlv",
            "blN0YXR1cxJFCg1ub3RpZmljYXRpb25zGA0gASgLMi4uY29udGVudC52MWJl",
            "dGEyLkFwcGxpY2F0aW9uU3RhdGVOb3RpZmljYXRpb25zEiIKGnBhY2thZ2Vz",
            "X3VwZGF0ZXNfYXZhaWxhYmxlGA4gASgIElAKE2dlbmVyYXRlZF9tYXRlcmlh",
            "bHMYDyABKAsyMy5jb250ZW50LnYxYmV0YTIuQXBwbGljYXRpb25TdGF0ZUdl",
            "bmVyYXRlZE1hdGVyaWFscyrZBAoWQXBwbGljYXRpb25TdGF0ZUNoYW5nZRIk",
            "CiBBUFBMSUNBVElPTl9TVEFURV9DSEFOR0VfSU5WQUxJRBAAEiUKIUFQUExJ",
            "Q0FUSU9OX1NUQVRFX0NIQU5HRV9TVE9QUElORxABEi0KKUFQUExJQ0FUSU9O",
            "X1NUQVRFX0NIQU5HRV9VUERBVEVfQVZBSUxBQkxFEAISIwofQVBQTElDQVRJ",
            "T05fU1RBVEVfQ0hBTkdFX09OTElORRADEiQKIEFQUExJQ0FUSU9OX1NUQVRF",
            "X0NIQU5HRV9PRkZMSU5FEAQSLgoqQVBQTElDQVRJT05fU1RBVEVfQ0hBTkdF",
            "X0RPV05MT0FEX1BST0dSRVNTEAUSMAosQVBQTElDQVRJT05fU1RBVEVfQ0hB",
            "TkdFX1VTRVJfQVVUSEVOVElDQVRJT04QBhImCiJBUFBMSUNBVElPTl9TVEFU",
            "RV9DSEFOR0VfSU1QT1JURVJTEAcSJQohQVBQTElDQVRJT05fU1RBVEVfQ0hB",
            "TkdFX1BVUkNIQVNFEAgSMAosQVBQTElDQVRJT05fU1RBVEVfQ0hBTkdFX0RP",
            "V05MT0FEX0NPTExFQ1RJT04QCRIqCiZBUFBMSUNBVElPTl9TVEFURV9DSEFO",
            "R0VfTk9USUZJQ0FUSU9OUxAKEjcKM0FQUExJQ0FUSU9OX1NUQVRFX0NIQU5H",
            "RV9QQUNLQUdFU19VUERBVEVTX0FWQUlMQUJMRRALEjAKLEFQUExJQ0FUSU9O",
            "X1NUQVRFX0NIQU5HRV9HRU5FUkFURURfTUFURVJJQUxTEAwqYgoJUHJveHlU",
            "eXBlEhYKElBST1hZX1RZUEVfSU5WQUxJRBAAEhMKD1BST1hZX1RZUEVfQVVU",
            "TxABEhMKD1BST1hZX1RZUEVfSFRUUBACEhMKD1BST1hZX1RZUEVfTk9ORRAD",
            "Qm8KE2NvbS5jb250ZW50LnYxYmV0YTJCGkFwcGxpY2F0aW9uU3RhdGVUeXBl",
            "c1Byb3RvUAFaEC4vY29udGVudHYxYmV0YTKiAgNDWFiqAg9Db250ZW50LlYx",
            "QmV0YTLKAg9Db250ZW50XFYxQmV0YTJiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves type references against the three
      // dependency descriptors. Reading each dependency's Descriptor also runs that class's static
      // constructor first. The outer GeneratedClrTypeInfo lists the two top-level enums,
      // ApplicationStateChange and ProxyType, then null for extensions, then the 17 top-level
      // messages. Each message entry gives its CLR type, its parser, its property names in field
      // order, null for oneofs, its nested enum types, null for extensions, and its nested message
      // types. For example, RunningStateInfo declares one nested enum, while UserAuthState
      // declares the nested messages User and License. The property is named Importers_ because C#
      // forbids a member from sharing its enclosing type's name. Entries are matched to the
      // serialized declarations by position, so reordering or dropping one, for example among
      // ApplicationState's 15 names, misaligns the mapping.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Content.V1Beta2.ImportTypesReflection.Descriptor, global::Content.V1Beta2.MaterialsTypesReflection.Descriptor, global::Content.V1Beta2.NotificationsTypesReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Content.V1Beta2.ApplicationStateChange), typeof(global::Content.V1Beta2.ProxyType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.RunningStateInfo), global::Content.V1Beta2.RunningStateInfo.Parser, new[]{ "RunningState" }, null, new[]{ typeof(global::Content.V1Beta2.RunningStateInfo.Types.RunningState) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.VersionInfo), global::Content.V1Beta2.VersionInfo.Parser, new[]{ "CurrentVersion", "BuildNumber", "LatestVersion", "ReleaseNotesUrl", "DownloadUrl" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ConfigurationInfo), global::Content.V1Beta2.ConfigurationInfo.Parser, new[]{ "WorkingDirectory", "FrontendUrl", "BackendUrl", "LogFileDirectory", "DefaultWorkingDirectory", "Offline", "Port", "TlsPort" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ConnectionInfo), global::Content.V1Beta2.ConnectionInfo.Parser, new[]{ "Online" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ApiInfo), global::Content.V1Beta2.ApiInfo.Parser, new[]{ "Version" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DownloadingPackageState), global::Content.V1Beta2.DownloadingPackageState.Parser, new[]{ "PackageId", "RevisionNumber", "TotalSize", "DownloadedSize", "SystemTriggered" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DownloadingCollectionState), global::Content.V1Beta2.DownloadingCollectionState.Parser, new[]{ "Id", "TotalSizeDeprecated", "DownloadedSizeDeprecated", "TotalPackages", "DownloadedPackages", "TotalSize", "DownloadedSize", "SystemTriggered" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DownloadState), global::Content.V1Beta2.DownloadState.Parser, new[]{ "DownloadingPackages", "DownloadingCollections" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UserAuthState), global::Content.V1Beta2.UserAuthState.Parser, new[]{ "User", "License", "SupportsUla" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UserAuthState.Types.User), global::Content.V1Beta2.UserAuthState.Types.User.Parser, new[]{ "Anonymous", "UserId", "Email", "FirstName", "LastName", "Features" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.UserAuthState.Types.License), global::Content.V1Beta2.UserAuthState.Types.License.Parser, new[]{ "ProductCode", "LicenseType", "BillingCycle", "ProductSubType" }, null, null, null, null)}),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.OsUser), global::Content.V1Beta2.OsUser.Parser, new[]{ "Username", "IsAdmin", "OsName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ProxySettings), global::Content.V1Beta2.ProxySettings.Parser, new[]{ "Type", "Host", "Port", "Username", "Password" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.Importers), global::Content.V1Beta2.Importers.Parser, new[]{ "Importers_" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.PurchaseStatus), global::Content.V1Beta2.PurchaseStatus.Parser, new[]{ "PackageId", "PurchaseError" }, null, new[]{ typeof(global::Content.V1Beta2.PurchaseStatus.Types.PurchaseError) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.DownloadCollectionStatus), global::Content.V1Beta2.DownloadCollectionStatus.Parser, new[]{ "TagId", "Error" }, null, new[]{ typeof(global::Content.V1Beta2.DownloadCollectionStatus.Types.Error) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ApplicationStateNotifications), global::Content.V1Beta2.ApplicationStateNotifications.Parser, new[]{ "RawNotifications", "PredefinedNotifications" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ApplicationStateGeneratedMaterials), global::Content.V1Beta2.ApplicationStateGeneratedMaterials.Parser, new[]{ "Materials" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Content.V1Beta2.ApplicationState), global::Content.V1Beta2.ApplicationState.Parser, new[]{ "RunningStateInfo", "VersionInfo", "ConfigurationInfo", "ConnectionInfo", "ApiInfo", "DownloadState", "UserAuthState", "OsUser", "ProxySettings", "Importers", "PurchaseStatus", "DownloadCollectionStatus", "Notifications", "PackagesUpdatesAvailable", "GeneratedMaterials" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
