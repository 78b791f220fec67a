/*
 * Holds one application-status snapshot as a protobuf message with fifteen numbered fields:
 * fourteen optional sub-messages and one bool. Bytes come in through the shared Parser or
 * MergeFrom(CodedInputStream), which both lead to InternalMergeFrom. Bytes go out through WriteTo,
 * which leads to InternalWriteTo, and CalculateSize must report exactly the byte count that method
 * writes. A null sub-message or a false bool counts as absent: the writer, the size count and the
 * hash all skip it. Input fields the reader does not recognise are kept in _unknownFields, so they
 * survive read, clone, merge and write.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  /// <summary>
  /// Debugger windows show an instance through ToString, so the diagnostic JSON text appears
  /// instead of the type name. IBufferMessage supplies the context-based InternalWriteTo and
  /// InternalMergeFrom, and the public stream methods hand off to those two.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ApplicationState : pb::IMessage<ApplicationState>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers. Its factory returns a fresh empty ApplicationState for
    /// every parse, so parsed instances never share field state.
    /// </summary>
    private static readonly pb::MessageParser<ApplicationState> _parser = new pb::MessageParser<ApplicationState>(() => new ApplicationState());
    /// <summary>
    /// Holds input fields whose tags match no case in InternalMergeFrom. It stays null until the
    /// first such field arrives, so each method here either checks it for null or passes it to the
    /// UnknownFieldSet static helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for building an instance from bytes or a stream without creating one first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ApplicationState> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 16 picks this message's entry from the message list of the
      // ApplicationStateTypesReflection descriptor. The reflection-based JSON formatter used by
      // ToString reads field names from it, so it must be the entry that describes these fields.
      get { return global::Content.V1Beta2.ApplicationStateTypesReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Code that holds only an IMessage reaches the same static descriptor through this explicit
      // implementation.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every sub-message null, the flag false and _unknownFields null, so a new instance
    /// writes zero bytes and CalculateSize returns 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ApplicationState() {
    }

    /// <summary>
    /// Chains to the parameterless constructor, then copies each field from the source one by one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ApplicationState(ApplicationState other) : this() {
      // Each present sub-message is replaced by the result of its own Clone instead of being
      // shared by reference. A null field stays null, so an absent field is not turned into a
      // present empty one.
      runningStateInfo_ = other.runningStateInfo_ != null ? other.runningStateInfo_.Clone() : null;
      versionInfo_ = other.versionInfo_ != null ? other.versionInfo_.Clone() : null;
      configurationInfo_ = other.configurationInfo_ != null ? other.configurationInfo_.Clone() : null;
      connectionInfo_ = other.connectionInfo_ != null ? other.connectionInfo_.Clone() : null;
      apiInfo_ = other.apiInfo_ != null ? other.apiInfo_.Clone() : null;
      downloadState_ = other.downloadState_ != null ? other.downloadState_.Clone() : null;
      userAuthState_ = other.userAuthState_ != null ? other.userAuthState_.Clone() : null;
      osUser_ = other.osUser_ != null ? other.osUser_.Clone() : null;
      proxySettings_ = other.proxySettings_ != null ? other.proxySettings_.Clone() : null;
      importers_ = other.importers_ != null ? other.importers_.Clone() : null;
      purchaseStatus_ = other.purchaseStatus_ != null ? other.purchaseStatus_.Clone() : null;
      downloadCollectionStatus_ = other.downloadCollectionStatus_ != null ? other.downloadCollectionStatus_.Clone() : null;
      notifications_ = other.notifications_ != null ? other.notifications_.Clone() : null;
      // The flag is a value type, so plain assignment is enough.
      packagesUpdatesAvailable_ = other.packagesUpdatesAvailable_;
      generatedMaterials_ = other.generatedMaterials_ != null ? other.generatedMaterials_.Clone() : null;
      // Unknown fields are cloned too, so the copy keeps and later writes the fields this class
      // could not interpret.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ApplicationState Clone() {
      // Clone relies entirely on the copy constructor, so a new field must be added there or
      // clones will lack it.
      return new ApplicationState(this);
    }

    /// <summary>Field number for the "running_state_info" field.</summary>
    public const int RunningStateInfoFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. InternalWriteTo, CalculateSize and GetHashCode skip it,
    /// while MergeFrom and InternalMergeFrom create an empty instance first when they need to fill
    /// it.
    /// </summary>
    private global::Content.V1Beta2.RunningStateInfo runningStateInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.RunningStateInfo RunningStateInfo {
      get { return runningStateInfo_; }
      set {
        // The setter stores the reference as given, with no copy and no null check. The caller's
        // object is therefore shared with this message, and assigning null clears the field.
        runningStateInfo_ = value;
      }
    }

    /// <summary>Field number for the "version_info" field.</summary>
    public const int VersionInfoFieldNumber = 2;
    private global::Content.V1Beta2.VersionInfo versionInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.VersionInfo VersionInfo {
      get { return versionInfo_; }
      set {
        versionInfo_ = value;
      }
    }

    /// <summary>Field number for the "configuration_info" field.</summary>
    public const int ConfigurationInfoFieldNumber = 3;
    private global::Content.V1Beta2.ConfigurationInfo configurationInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ConfigurationInfo ConfigurationInfo {
      get { return configurationInfo_; }
      set {
        configurationInfo_ = value;
      }
    }

    /// <summary>Field number for the "connection_info" field.</summary>
    public const int ConnectionInfoFieldNumber = 4;
    private global::Content.V1Beta2.ConnectionInfo connectionInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ConnectionInfo ConnectionInfo {
      get { return connectionInfo_; }
      set {
        connectionInfo_ = value;
      }
    }

    /// <summary>Field number for the "api_info" field.</summary>
    public const int ApiInfoFieldNumber = 5;
    private global::Content.V1Beta2.ApiInfo apiInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ApiInfo ApiInfo {
      get { return apiInfo_; }
      set {
        apiInfo_ = value;
      }
    }

    /// <summary>Field number for the "download_state" field.</summary>
    public const int DownloadStateFieldNumber = 6;
    private global::Content.V1Beta2.DownloadState downloadState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.DownloadState DownloadState {
      get { return downloadState_; }
      set {
        downloadState_ = value;
      }
    }

    /// <summary>Field number for the "user_auth_state" field.</summary>
    public const int UserAuthStateFieldNumber = 7;
    private global::Content.V1Beta2.UserAuthState userAuthState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.UserAuthState UserAuthState {
      get { return userAuthState_; }
      set {
        userAuthState_ = value;
      }
    }

    /// <summary>Field number for the "os_user" field.</summary>
    public const int OsUserFieldNumber = 8;
    private global::Content.V1Beta2.OsUser osUser_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.OsUser OsUser {
      get { return osUser_; }
      set {
        osUser_ = value;
      }
    }

    /// <summary>Field number for the "proxy_settings" field.</summary>
    public const int ProxySettingsFieldNumber = 9;
    private global::Content.V1Beta2.ProxySettings proxySettings_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ProxySettings ProxySettings {
      get { return proxySettings_; }
      set {
        proxySettings_ = value;
      }
    }

    /// <summary>Field number for the "importers" field.</summary>
    public const int ImportersFieldNumber = 10;
    private global::Content.V1Beta2.Importers importers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.Importers Importers {
      get { return importers_; }
      set {
        importers_ = value;
      }
    }

    /// <summary>Field number for the "purchase_status" field.</summary>
    public const int PurchaseStatusFieldNumber = 11;
    private global::Content.V1Beta2.PurchaseStatus purchaseStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.PurchaseStatus PurchaseStatus {
      get { return purchaseStatus_; }
      set {
        purchaseStatus_ = value;
      }
    }

    /// <summary>Field number for the "download_collection_status" field.</summary>
    public const int DownloadCollectionStatusFieldNumber = 12;
    private global::Content.V1Beta2.DownloadCollectionStatus downloadCollectionStatus_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.DownloadCollectionStatus DownloadCollectionStatus {
      get { return downloadCollectionStatus_; }
      set {
        downloadCollectionStatus_ = value;
      }
    }

    /// <summary>Field number for the "notifications" field.</summary>
    public const int NotificationsFieldNumber = 13;
    private global::Content.V1Beta2.ApplicationStateNotifications notifications_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ApplicationStateNotifications Notifications {
      get { return notifications_; }
      set {
        notifications_ = value;
      }
    }

    /// <summary>Field number for the "packages_updates_available" field.</summary>
    public const int PackagesUpdatesAvailableFieldNumber = 14;
    /// <summary>
    /// A proto3-style scalar. False is the default and cannot be told apart from unset, because the
    /// writer omits it and MergeFrom never copies a false value.
    /// </summary>
    private bool packagesUpdatesAvailable_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool PackagesUpdatesAvailable {
      get { return packagesUpdatesAvailable_; }
      set {
        packagesUpdatesAvailable_ = value;
      }
    }

    /// <summary>Field number for the "generated_materials" field.</summary>
    public const int GeneratedMaterialsFieldNumber = 15;
    /// <summary>
    /// Field 15 is the highest number here and still fits a one-byte tag: 15 &lt;&lt; 3 | 2 = 122.
    /// </summary>
    private global::Content.V1Beta2.ApplicationStateGeneratedMaterials generatedMaterials_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.ApplicationStateGeneratedMaterials GeneratedMaterials {
      get { return generatedMaterials_; }
      set {
        generatedMaterials_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns any argument that is not an ApplicationState, including null, into
      // null, and the typed overload then returns false.
      return Equals(other as ApplicationState);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ApplicationState other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same reference returns true at once, before the fifteen field comparisons.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal, but a null and a present empty message as
      // unequal. That matches the wire form, since an empty present message is still written as a
      // tag plus a zero length.
      if (!object.Equals(RunningStateInfo, other.RunningStateInfo)) return false;
      if (!object.Equals(VersionInfo, other.VersionInfo)) return false;
      if (!object.Equals(ConfigurationInfo, other.ConfigurationInfo)) return false;
      if (!object.Equals(ConnectionInfo, other.ConnectionInfo)) return false;
      if (!object.Equals(ApiInfo, other.ApiInfo)) return false;
      if (!object.Equals(DownloadState, other.DownloadState)) return false;
      if (!object.Equals(UserAuthState, other.UserAuthState)) return false;
      if (!object.Equals(OsUser, other.OsUser)) return false;
      if (!object.Equals(ProxySettings, other.ProxySettings)) return false;
      if (!object.Equals(Importers, other.Importers)) return false;
      if (!object.Equals(PurchaseStatus, other.PurchaseStatus)) return false;
      if (!object.Equals(DownloadCollectionStatus, other.DownloadCollectionStatus)) return false;
      if (!object.Equals(Notifications, other.Notifications)) return false;
      // The bool is compared directly because it has no null state.
      if (PackagesUpdatesAvailable != other.PackagesUpdatesAvailable) return false;
      if (!object.Equals(GeneratedMaterials, other.GeneratedMaterials)) return false;
      // Unknown fields count toward equality. Two messages with identical known fields but
      // different unrecognised input are therefore unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field, so a message with nothing set and
      // no unknown fields hashes to 1.
      int hash = 1;
      if (runningStateInfo_ != null) hash ^= RunningStateInfo.GetHashCode();
      if (versionInfo_ != null) hash ^= VersionInfo.GetHashCode();
      if (configurationInfo_ != null) hash ^= ConfigurationInfo.GetHashCode();
      if (connectionInfo_ != null) hash ^= ConnectionInfo.GetHashCode();
      if (apiInfo_ != null) hash ^= ApiInfo.GetHashCode();
      if (downloadState_ != null) hash ^= DownloadState.GetHashCode();
      if (userAuthState_ != null) hash ^= UserAuthState.GetHashCode();
      if (osUser_ != null) hash ^= OsUser.GetHashCode();
      if (proxySettings_ != null) hash ^= ProxySettings.GetHashCode();
      if (importers_ != null) hash ^= Importers.GetHashCode();
      if (purchaseStatus_ != null) hash ^= PurchaseStatus.GetHashCode();
      if (downloadCollectionStatus_ != null) hash ^= DownloadCollectionStatus.GetHashCode();
      if (notifications_ != null) hash ^= Notifications.GetHashCode();
      // Only true adds to the hash, which keeps false equal to unset, as the serializer does.
      if (PackagesUpdatesAvailable != false) hash ^= PackagesUpdatesAvailable.GetHashCode();
      if (generatedMaterials_ != null) hash ^= GeneratedMaterials.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Builds JSON text with the library's diagnostic formatter. This text is for display and is
      // not the binary form that WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage comes back into InternalWriteTo through IBufferMessage, so all
      // field-writing logic sits in that one method.
      output.WriteRawMessage(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, and each write is guarded by a presence check
    /// so absent values produce no bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type. Sub-messages use wire type 2,
      // length-delimited, so field 1 gives 1 << 3 | 2 = 10, field 2 gives 18, and each later field
      // adds 8. WriteMessage then writes the length prefix followed by the nested bytes.
      if (runningStateInfo_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(RunningStateInfo);
      }
      if (versionInfo_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(VersionInfo);
      }
      if (configurationInfo_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ConfigurationInfo);
      }
      if (connectionInfo_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ConnectionInfo);
      }
      if (apiInfo_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(ApiInfo);
      }
      if (downloadState_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(DownloadState);
      }
      if (userAuthState_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(UserAuthState);
      }
      if (osUser_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(OsUser);
      }
      if (proxySettings_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(ProxySettings);
      }
      if (importers_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Importers);
      }
      if (purchaseStatus_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(PurchaseStatus);
      }
      if (downloadCollectionStatus_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(DownloadCollectionStatus);
      }
      if (notifications_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Notifications);
      }
      // The bool uses wire type 0 (varint), giving 14 << 3 | 0 = 112. A false value writes nothing
      // at all.
      if (PackagesUpdatesAvailable != false) {
        output.WriteRawTag(112);
        output.WriteBool(PackagesUpdatesAvailable);
      }
      if (generatedMaterials_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(GeneratedMaterials);
      }
      // Unknown fields are written last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Each present sub-message costs one tag byte plus ComputeMessageSize, which counts its
      // length prefix and its body. The one-byte tag works because every field number here is at
      // most 15. The total must equal what InternalWriteTo writes, so any change to one needs the
      // same change to the other.
      int size = 0;
      if (runningStateInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(RunningStateInfo);
      }
      if (versionInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VersionInfo);
      }
      if (configurationInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConfigurationInfo);
      }
      if (connectionInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ConnectionInfo);
      }
      if (apiInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ApiInfo);
      }
      if (downloadState_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadState);
      }
      if (userAuthState_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UserAuthState);
      }
      if (osUser_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(OsUser);
      }
      if (proxySettings_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ProxySettings);
      }
      if (importers_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Importers);
      }
      if (purchaseStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PurchaseStatus);
      }
      if (downloadCollectionStatus_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DownloadCollectionStatus);
      }
      if (notifications_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Notifications);
      }
      if (PackagesUpdatesAvailable != false) {
        // One tag byte plus one varint byte for the true value. With only this flag set and no
        // unknown fields, CalculateSize returns 2.
        size += 1 + 1;
      }
      if (generatedMaterials_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeneratedMaterials);
      }
      // Adds the byte count of the kept unknown fields, which InternalWriteTo writes after the
      // known ones.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ApplicationState other) {
      // A null source does nothing and does not throw.
      if (other == null) {
        return;
      }
      // Sub-messages are merged recursively instead of replaced. A missing target is first created
      // empty and the source's contents are merged into it, so fields set only on this side
      // survive, and the new instance is not the source's object.
      if (other.runningStateInfo_ != null) {
        if (runningStateInfo_ == null) {
          RunningStateInfo = new global::Content.V1Beta2.RunningStateInfo();
        }
        RunningStateInfo.MergeFrom(other.RunningStateInfo);
      }
      if (other.versionInfo_ != null) {
        if (versionInfo_ == null) {
          VersionInfo = new global::Content.V1Beta2.VersionInfo();
        }
        VersionInfo.MergeFrom(other.VersionInfo);
      }
      if (other.configurationInfo_ != null) {
        if (configurationInfo_ == null) {
          ConfigurationInfo = new global::Content.V1Beta2.ConfigurationInfo();
        }
        ConfigurationInfo.MergeFrom(other.ConfigurationInfo);
      }
      if (other.connectionInfo_ != null) {
        if (connectionInfo_ == null) {
          ConnectionInfo = new global::Content.V1Beta2.ConnectionInfo();
        }
        ConnectionInfo.MergeFrom(other.ConnectionInfo);
      }
      if (other.apiInfo_ != null) {
        if (apiInfo_ == null) {
          ApiInfo = new global::Content.V1Beta2.ApiInfo();
        }
        ApiInfo.MergeFrom(other.ApiInfo);
      }
      if (other.downloadState_ != null) {
        if (downloadState_ == null) {
          DownloadState = new global::Content.V1Beta2.DownloadState();
        }
        DownloadState.MergeFrom(other.DownloadState);
      }
      if (other.userAuthState_ != null) {
        if (userAuthState_ == null) {
          UserAuthState = new global::Content.V1Beta2.UserAuthState();
        }
        UserAuthState.MergeFrom(other.UserAuthState);
      }
      if (other.osUser_ != null) {
        if (osUser_ == null) {
          OsUser = new global::Content.V1Beta2.OsUser();
        }
        OsUser.MergeFrom(other.OsUser);
      }
      if (other.proxySettings_ != null) {
        if (proxySettings_ == null) {
          ProxySettings = new global::Content.V1Beta2.ProxySettings();
        }
        ProxySettings.MergeFrom(other.ProxySettings);
      }
      if (other.importers_ != null) {
        if (importers_ == null) {
          Importers = new global::Content.V1Beta2.Importers();
        }
        Importers.MergeFrom(other.Importers);
      }
      if (other.purchaseStatus_ != null) {
        if (purchaseStatus_ == null) {
          PurchaseStatus = new global::Content.V1Beta2.PurchaseStatus();
        }
        PurchaseStatus.MergeFrom(other.PurchaseStatus);
      }
      if (other.downloadCollectionStatus_ != null) {
        if (downloadCollectionStatus_ == null) {
          DownloadCollectionStatus = new global::Content.V1Beta2.DownloadCollectionStatus();
        }
        DownloadCollectionStatus.MergeFrom(other.DownloadCollectionStatus);
      }
      if (other.notifications_ != null) {
        if (notifications_ == null) {
          Notifications = new global::Content.V1Beta2.ApplicationStateNotifications();
        }
        Notifications.MergeFrom(other.Notifications);
      }
      // Only true is copied across. Merging a source whose flag is false into a target whose flag
      // is true leaves it true, so false never clears a set flag.
      if (other.PackagesUpdatesAvailable != false) {
        PackagesUpdatesAvailable = other.PackagesUpdatesAvailable;
      }
      if (other.generatedMaterials_ != null) {
        if (generatedMaterials_ == null) {
          GeneratedMaterials = new global::Content.V1Beta2.ApplicationStateGeneratedMaterials();
        }
        GeneratedMaterials.MergeFrom(other.GeneratedMaterials);
      }
      // The source's unknown fields are added to this message's set, and a set is created if this
      // side had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage leads to InternalMergeFrom. Reading merges into the current contents
      // without resetting them, so parse into a fresh instance to get only the input's values.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited nested message,
      // and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not matched below is stored in _unknownFields instead of causing a failure.
            // This includes a known field number sent with a different wire type, because its tag
            // value then differs.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // When a sub-message field appears more than once in the input, the existing instance is
          // reused. Later occurrences merge into the earlier ones instead of replacing them.
          case 10: {
            if (runningStateInfo_ == null) {
              RunningStateInfo = new global::Content.V1Beta2.RunningStateInfo();
            }
            input.ReadMessage(RunningStateInfo);
            break;
          }
          case 18: {
            if (versionInfo_ == null) {
              VersionInfo = new global::Content.V1Beta2.VersionInfo();
            }
            input.ReadMessage(VersionInfo);
            break;
          }
          case 26: {
            if (configurationInfo_ == null) {
              ConfigurationInfo = new global::Content.V1Beta2.ConfigurationInfo();
            }
            input.ReadMessage(ConfigurationInfo);
            break;
          }
          case 34: {
            if (connectionInfo_ == null) {
              ConnectionInfo = new global::Content.V1Beta2.ConnectionInfo();
            }
            input.ReadMessage(ConnectionInfo);
            break;
          }
          case 42: {
            if (apiInfo_ == null) {
              ApiInfo = new global::Content.V1Beta2.ApiInfo();
            }
            input.ReadMessage(ApiInfo);
            break;
          }
          case 50: {
            if (downloadState_ == null) {
              DownloadState = new global::Content.V1Beta2.DownloadState();
            }
            input.ReadMessage(DownloadState);
            break;
          }
          case 58: {
            if (userAuthState_ == null) {
              UserAuthState = new global::Content.V1Beta2.UserAuthState();
            }
            input.ReadMessage(UserAuthState);
            break;
          }
          case 66: {
            if (osUser_ == null) {
              OsUser = new global::Content.V1Beta2.OsUser();
            }
            input.ReadMessage(OsUser);
            break;
          }
          case 74: {
            if (proxySettings_ == null) {
              ProxySettings = new global::Content.V1Beta2.ProxySettings();
            }
            input.ReadMessage(ProxySettings);
            break;
          }
          case 82: {
            if (importers_ == null) {
              Importers = new global::Content.V1Beta2.Importers();
            }
            input.ReadMessage(Importers);
            break;
          }
          case 90: {
            if (purchaseStatus_ == null) {
              PurchaseStatus = new global::Content.V1Beta2.PurchaseStatus();
            }
            input.ReadMessage(PurchaseStatus);
            break;
          }
          case 98: {
            if (downloadCollectionStatus_ == null) {
              DownloadCollectionStatus = new global::Content.V1Beta2.DownloadCollectionStatus();
            }
            input.ReadMessage(DownloadCollectionStatus);
            break;
          }
          case 106: {
            if (notifications_ == null) {
              Notifications = new global::Content.V1Beta2.ApplicationStateNotifications();
            }
            input.ReadMessage(Notifications);
            break;
          }
          case 112: {
            // Scalar occurrences overwrite: the last value of field 14 in the input wins. Unlike
            // MergeFrom, an explicit false on the wire does set the flag back to false.
            PackagesUpdatesAvailable = input.ReadBool();
            break;
          }
          case 122: {
            if (generatedMaterials_ == null) {
              GeneratedMaterials = new global::Content.V1Beta2.ApplicationStateGeneratedMaterials();
            }
            input.ReadMessage(GeneratedMaterials);
            break;
          }
        }
      }
    }
  }
}
#endregion
