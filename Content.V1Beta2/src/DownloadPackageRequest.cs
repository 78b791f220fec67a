/*
 * Represents a request to download one package as a protocol buffer message: an id, a revision
 * number, a return-meta flag, a list of PackageFeature messages and a require-related-packages
 * flag. InternalWriteTo and CalculateSize skip each field at its default ("", 0, false, empty
 * list) under the same conditions, so the computed size matches the written bytes. Parsing through
 * Parser or MergeFrom reads tags in a loop, sets the scalars, appends features and keeps
 * unrecognised tags in _unknownFields so they are written back out. Cloning, equality, hashing and
 * merging cover the same five fields together with those unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class DownloadPackageRequest : pb::IMessage<DownloadPackageRequest>
      , pb::IBufferMessage
      , global::System.IEquatable<DownloadPackageRequest>
      , pb::IMessage
      , pb::IDeepCloneable<DownloadPackageRequest>
  {
    /// <summary>
    /// One shared parser; its factory returns an empty request, which parsing then fills in.
    /// </summary>
    private static readonly pb::MessageParser<DownloadPackageRequest> _parser = new pb::MessageParser<DownloadPackageRequest>(() => new DownloadPackageRequest());
    /// <summary>
    /// Stays null until an unrecognised tag is read, so every user tests for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<DownloadPackageRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Fetches the descriptor by its position in the file descriptor's message list, so the index
      // must follow that list's order.
      get { return global::Content.V1Beta2.PackagesApiReflection.Descriptor.MessageTypes[46]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageRequest(DownloadPackageRequest other) : this() {
      id_ = other.id_;
      revisionNumber_ = other.revisionNumber_;
      returnMeta_ = other.returnMeta_;
      // Cloning the repeated field also clones each PackageFeature, so editing a feature in the
      // copy leaves the source untouched. The string and the scalars copy directly.
      features_ = other.features_.Clone();
      requireRelatedPackages_ = other.requireRelatedPackages_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageRequest Clone() {
      return new DownloadPackageRequest(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, so Id is never null and its Length can be read without a null
    /// check.
    /// </summary>
    private string id_ = "";
    /// <summary>
    /// package id.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        // Null is rejected with an ArgumentNullException. To clear the id, assign the empty
        // string.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "revision_number" field.</summary>
    public const int RevisionNumberFieldNumber = 2;
    /// <summary>
    /// Zero counts as unset: it is not serialized and does not override a value in MergeFrom.
    /// </summary>
    private uint revisionNumber_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint RevisionNumber {
      get { return revisionNumber_; }
      set {
        revisionNumber_ = value;
      }
    }

    /// <summary>Field number for the "return_meta" field.</summary>
    public const int ReturnMetaFieldNumber = 3;
    private bool returnMeta_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ReturnMeta {
      get { return returnMeta_; }
      set {
        returnMeta_ = value;
      }
    }

    /// <summary>Field number for the "features" field.</summary>
    public const int FeaturesFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 with the length-delimited wire type (4 &lt;&lt; 3 | 2). Each feature is
    /// written as its own tag, length and encoded message, and is read back with
    /// PackageFeature.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.PackageFeature> _repeated_features_codec
        = pb::FieldCodec.ForMessage(34, global::Content.V1Beta2.PackageFeature.Parser);
    /// <summary>
    /// The field is readonly and has no setter, so callers edit the list in place and it is never
    /// null.
    /// </summary>
    private readonly pbc::RepeatedField<global::Content.V1Beta2.PackageFeature> features_ = new pbc::RepeatedField<global::Content.V1Beta2.PackageFeature>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.PackageFeature> Features {
      get { return features_; }
    }

    /// <summary>Field number for the "require_related_packages" field.</summary>
    public const int RequireRelatedPackagesFieldNumber = 5;
    private bool requireRelatedPackages_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool RequireRelatedPackages {
      get { return requireRelatedPackages_; }
      set {
        requireRelatedPackages_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DownloadPackageRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(DownloadPackageRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string comparison is ordinal and case-sensitive.
      if (Id != other.Id) return false;
      if (RevisionNumber != other.RevisionNumber) return false;
      if (ReturnMeta != other.ReturnMeta) return false;
      // Features are compared element by element in order, using each PackageFeature's own
      // equality.
      if(!features_.Equals(other.features_)) return false;
      if (RequireRelatedPackages != other.RequireRelatedPackages) return false;
      // Unknown fields count too, so requests that differ only in unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are skipped, in line with the wire format. The feature list is always mixed
      // in, even when it is empty.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (RevisionNumber != 0) hash ^= RevisionNumber.GetHashCode();
      if (ReturnMeta != false) hash ^= ReturnMeta.GetHashCode();
      hash ^= features_.GetHashCode();
      if (RequireRelatedPackages != false) hash ^= RequireRelatedPackages.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 as length-delimited. An empty id is not written at all.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (RevisionNumber != 0) {
        // Tag 16 is field 2 with the varint wire type.
        output.WriteRawTag(16);
        output.WriteUInt32(RevisionNumber);
      }
      if (ReturnMeta != false) {
        output.WriteRawTag(24);
        output.WriteBool(ReturnMeta);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-34 record per feature, in
      // order.
      features_.WriteTo(ref output, _repeated_features_codec);
      if (RequireRelatedPackages != false) {
        // Tag 40 is field 5 as a varint, and only true is written.
        output.WriteRawTag(40);
        output.WriteBool(RequireRelatedPackages);
      }
      // Unknown fields are written last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // This is one tag byte plus the length prefix and the UTF-8 bytes. For "abc" that gives 1
        // + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (RevisionNumber != 0) {
        // This is one tag byte plus the varint length. A RevisionNumber of 300 needs two varint
        // bytes, giving 3 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(RevisionNumber);
      }
      if (ReturnMeta != false) {
        // One tag byte plus one byte for true; the flag for field 5 below is sized the same way.
        size += 1 + 1;
      }
      size += features_.CalculateSize(_repeated_features_codec);
      if (RequireRelatedPackages != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(DownloadPackageRequest other) {
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so merging in a request with an empty id or revision 0
      // keeps this request's values.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.RevisionNumber != 0) {
        RevisionNumber = other.RevisionNumber;
      }
      if (other.ReturnMeta != false) {
        ReturnMeta = other.ReturnMeta;
      }
      // The other request's features are appended after this request's own, and both sets are
      // kept.
      features_.Add(other.features_);
      if (other.RequireRelatedPackages != false) {
        RequireRelatedPackages = other.RequireRelatedPackages;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input. When a scalar tag appears twice, the last value
      // read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unknown tags are stored with their data, so they survive a parse followed by a
            // re-write.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // The value is assigned through the Id setter, the same path any caller uses.
            Id = input.ReadString();
            break;
          }
          case 16: {
            RevisionNumber = input.ReadUInt32();
            break;
          }
          case 24: {
            ReturnMeta = input.ReadBool();
            break;
          }
          case 34: {
            // Each tag-34 record parses one PackageFeature and appends it to the list.
            features_.AddEntriesFrom(ref input, _repeated_features_codec);
            break;
          }
          case 40: {
            // Any nonzero varint reads as true.
            RequireRelatedPackages = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
