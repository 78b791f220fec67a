/*
 * Defines a protocol buffer message that holds a Package, a nested PackageInfo, and two repeated
 * lists of file infos and representations, plus the PackageInfo type with seven optional
 * sub-messages. Both classes parse the same way: the static parser creates an empty instance, and
 * InternalMergeFrom walks the wire tags, creates missing sub-messages before reading into them,
 * and keeps unrecognised tags in an unknown-field set. Writing runs through InternalWriteTo in
 * field-number order, emitting only non-null singular fields and then any unknown fields.
 * CalculateSize must count exactly the bytes InternalWriteTo emits, and cloning, merging, equality
 * and hashing all cover the same fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  #region Messages
  /// <summary>
  /// The debugger display shows the JSON diagnostic text from ToString. The class implements
  /// IBufferMessage so the library can read and write it through the span-based context methods
  /// further down.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class DownloadPackageResponse : pb::IMessage<DownloadPackageResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The parser's factory returns a new empty message, and parsing fills it through the merge
    /// path. Each parse therefore starts from a fresh instance and never from a shared default.
    /// </summary>
    private static readonly pb::MessageParser<DownloadPackageResponse> _parser = new pb::MessageParser<DownloadPackageResponse>(() => new DownloadPackageResponse());
    /// <summary>
    /// Holds wire data whose tags this type does not recognise. It stays null until such a field is
    /// read, and it is written back after the known fields so that data survives a parse-and-write
    /// round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<DownloadPackageResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by its position in the reflection class's list of message types, so
      // this index has to match where the message sits in that list.
      get { return global::Content.V1Beta2.PackagesApiReflection.Descriptor.MessageTypes[47]; }
    }

    /// <summary>
    /// The explicit interface member forwards to the static descriptor, so code holding only an
    /// IMessage sees the same descriptor as code using the type directly.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageResponse(DownloadPackageResponse other) : this() {
      // Singular sub-messages are cloned rather than shared, and a null source field stays null.
      // Editing a nested message on the copy therefore leaves the source's instance alone.
      package_ = other.package_ != null ? other.package_.Clone() : null;
      packageInfo_ = other.packageInfo_ != null ? other.packageInfo_.Clone() : null;
      // Field initialisers have already created empty lists by this point, and these assignments
      // replace them with clones of the source lists. A readonly field may still be assigned
      // inside a constructor.
      files_ = other.files_.Clone();
      representations_ = other.representations_.Clone();
      // Copies the unknown-field set too, so the clone writes the same unrecognised data as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DownloadPackageResponse Clone() {
      return new DownloadPackageResponse(this);
    }

    /// <summary>Field number for the "package" field.</summary>
    public const int PackageFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent. The setter accepts null, and writing, sizing, hashing and
    /// merging all skip a null value.
    /// </summary>
    private global::Content.V1Beta2.Package package_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.Package Package {
      get { return package_; }
      set {
        package_ = value;
      }
    }

    /// <summary>Field number for the "package_info" field.</summary>
    public const int PackageInfoFieldNumber = 2;
    /// <summary>
    /// Follows the same null-means-absent rule as package_. Its type is the nested PackageInfo
    /// declared below, not a separate top-level message.
    /// </summary>
    private global::Content.V1Beta2.DownloadPackageResponse.Types.PackageInfo packageInfo_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.DownloadPackageResponse.Types.PackageInfo PackageInfo {
      get { return packageInfo_; }
      set {
        packageInfo_ = value;
      }
    }

    /// <summary>Field number for the "files" field.</summary>
    public const int FilesFieldNumber = 3;
    /// <summary>
    /// This codec handles each element of files. The value 26 is the wire tag for field 3 with the
    /// length-delimited wire type, (3 &lt;&lt; 3) | 2. Repeated message fields are not packed, so
    /// this tag comes before every element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.PackageFileInfo> _repeated_files_codec
        = pb::FieldCodec.ForMessage(26, global::Content.V1Beta2.PackageFileInfo.Parser);
    /// <summary>
    /// The list is readonly and never null. Callers change it in place through Files, which has no
    /// setter, so an empty list simply means no entries.
    /// </summary>
    private readonly pbc::RepeatedField<global::Content.V1Beta2.PackageFileInfo> files_ = new pbc::RepeatedField<global::Content.V1Beta2.PackageFileInfo>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.PackageFileInfo> Files {
      get { return files_; }
    }

    /// <summary>Field number for the "representations" field.</summary>
    public const int RepresentationsFieldNumber = 4;
    /// <summary>
    /// Uses the same scheme for field 4: (4 &lt;&lt; 3) | 2 gives tag 34, written before each
    /// representation.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.Representation> _repeated_representations_codec
        = pb::FieldCodec.ForMessage(34, global::Content.V1Beta2.Representation.Parser);
    private readonly pbc::RepeatedField<global::Content.V1Beta2.Representation> representations_ = new pbc::RepeatedField<global::Content.V1Beta2.Representation>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.Representation> Representations {
      get { return representations_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A null or differently typed argument becomes null through the cast, and the typed overload
      // then returns false.
      return Equals(other as DownloadPackageResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(DownloadPackageResponse other) {
      // A null argument is never equal. The reference check below returns early for the same
      // instance, before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set message as unequal;
      // otherwise it calls the sub-message's own Equals.
      if (!object.Equals(Package, other.Package)) return false;
      if (!object.Equals(PackageInfo, other.PackageInfo)) return false;
      // RepeatedField equality compares the count and then each element in order, so the same
      // items in a different order are not equal.
      if(!files_.Equals(other.files_)) return false;
      if(!representations_.Equals(other.representations_)) return false;
      // Unknown fields take part, so two messages that differ only in unrecognised wire data
      // compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present part, skipping null fields. Everything
      // hashed here is also compared in Equals, so equal messages give equal hashes.
      int hash = 1;
      if (package_ != null) hash ^= Package.GetHashCode();
      if (packageInfo_ != null) hash ^= PackageInfo.GetHashCode();
      hash ^= files_.GetHashCode();
      hash ^= representations_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Formats the message as JSON for diagnostics. The DebuggerDisplay attribute on the class
      // shows this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage sends the work to InternalWriteTo below, so a stream-based caller and a
      // buffer-based caller produce the same bytes.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is (1 << 3) | 2, meaning field 1 with a length-delimited body. WriteMessage then
      // writes the sub-message's length prefix followed by its bytes.
      if (package_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Package);
      }
      if (packageInfo_ != null) {
        // Tag 18 is field 2 with the same wire type.
        output.WriteRawTag(18);
        output.WriteMessage(PackageInfo);
      }
      // Each list writes one tag-prefixed entry per element through its codec, and an empty list
      // writes nothing. Files always comes before representations, following field-number order.
      files_.WriteTo(ref output, _repeated_files_codec);
      representations_.WriteTo(ref output, _repeated_representations_codec);
      if (_unknownFields != null) {
        // Unknown fields are written last, after every known field.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // The total must equal what InternalWriteTo emits, because callers use it to size buffers
      // and length prefixes before writing.
      int size = 0;
      if (package_ != null) {
        // A present sub-message costs one tag byte, since 10 and 18 are below 128 and fit in one
        // varint byte, plus ComputeMessageSize, which adds the length prefix. For example, a
        // Package with a 5-byte body adds 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Package);
      }
      if (packageInfo_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(PackageInfo);
      }
      // The codec counts one tag byte per element plus that element's length-prefixed size,
      // matching what the list's WriteTo emits.
      size += files_.CalculateSize(_repeated_files_codec);
      size += representations_.CalculateSize(_repeated_representations_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(DownloadPackageResponse other) {
      // A null source does nothing instead of throwing.
      if (other == null) {
        return;
      }
      // Singular sub-messages are merged recursively rather than replaced. A missing target is
      // first created empty, and then the source's set fields are merged into it. A null source
      // field leaves the target unchanged.
      if (other.package_ != null) {
        if (package_ == null) {
          Package = new global::Content.V1Beta2.Package();
        }
        Package.MergeFrom(other.Package);
      }
      if (other.packageInfo_ != null) {
        if (packageInfo_ == null) {
          PackageInfo = new global::Content.V1Beta2.DownloadPackageResponse.Types.PackageInfo();
        }
        PackageInfo.MergeFrom(other.PackageInfo);
      }
      // Lists are appended: the source's elements go after the existing ones, with nothing
      // replaced or removed. Merging the same source twice therefore adds its elements twice.
      files_.Add(other.files_);
      representations_.Add(other.representations_);
      // Combines both unknown-field sets; either one may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom. Fields already set on this instance are merged
      // with the incoming data, not cleared first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // sub-message, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below goes into the unknown-field set instead of being dropped,
            // including a known field number that arrives with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, later occurrences are read into the same instance
            // and merge with the earlier ones, matching MergeFrom.
            if (package_ == null) {
              Package = new global::Content.V1Beta2.Package();
            }
            input.ReadMessage(Package);
            break;
          }
          case 18: {
            if (packageInfo_ == null) {
              PackageInfo = new global::Content.V1Beta2.DownloadPackageResponse.Types.PackageInfo();
            }
            input.ReadMessage(PackageInfo);
            break;
          }
          case 26: {
            // Appends elements read for tag 26. Occurrences may be spread across the input, and
            // each one adds to the list instead of replacing it.
            files_.AddEntriesFrom(ref input, _repeated_files_codec);
            break;
          }
          case 34: {
            // Does the same for tag 34 and the representations list.
            representations_.AddEntriesFrom(ref input, _repeated_representations_codec);
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the DownloadPackageResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Sub-message of DownloadPackageResponse with seven optional message fields, numbered 1 to
      /// 7. It follows the same parse, write, merge and compare pattern as the outer type, but
      /// every field is singular and none is repeated.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class PackageInfo : pb::IMessage<PackageInfo>
          , pb::IBufferMessage
      {
        /// <summary>
        /// Like the outer parser, each parse starts from a fresh empty PackageInfo.
        /// </summary>
        private static readonly pb::MessageParser<PackageInfo> _parser = new pb::MessageParser<PackageInfo>(() => new PackageInfo());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<PackageInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Its descriptor is the first nested type of the outer message's descriptor, so it
          // depends on the outer Descriptor lookup and on the order of nested declarations there.
          get { return global::Content.V1Beta2.DownloadPackageResponse.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PackageInfo() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PackageInfo(PackageInfo other) : this() {
          // Each of the seven sub-messages is cloned when present and left null when absent, so
          // the copy keeps no reference to the source's nested objects.
          optionalPlacementInfo_ = other.optionalPlacementInfo_ != null ? other.optionalPlacementInfo_.Clone() : null;
          optionalTextureDimensionsInfo_ = other.optionalTextureDimensionsInfo_ != null ? other.optionalTextureDimensionsInfo_.Clone() : null;
          optionalRandomizationInfo_ = other.optionalRandomizationInfo_ != null ? other.optionalRandomizationInfo_.Clone() : null;
          optionalLightgenInfo_ = other.optionalLightgenInfo_ != null ? other.optionalLightgenInfo_.Clone() : null;
          optionalLowPolyOutlineInfo_ = other.optionalLowPolyOutlineInfo_ != null ? other.optionalLowPolyOutlineInfo_.Clone() : null;
          optionalAttributesInfo_ = other.optionalAttributesInfo_ != null ? other.optionalAttributesInfo_.Clone() : null;
          optionalScanSampleSizeInfo_ = other.optionalScanSampleSizeInfo_ != null ? other.optionalScanSampleSizeInfo_.Clone() : null;
          // Copies unknown fields so the clone writes the same unrecognised data.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public PackageInfo Clone() {
          return new PackageInfo(this);
        }

        /// <summary>Field number for the "optional_placement_info" field.</summary>
        public const int OptionalPlacementInfoFieldNumber = 1;
        /// <summary>
        /// All seven fields here follow one rule: null means absent, and a setter given null clears
        /// the field so it is no longer written.
        /// </summary>
        private global::Content.V1Beta2.PlacementInfo optionalPlacementInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.PlacementInfo OptionalPlacementInfo {
          get { return optionalPlacementInfo_; }
          set {
            optionalPlacementInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_texture_dimensions_info" field.</summary>
        public const int OptionalTextureDimensionsInfoFieldNumber = 2;
        private global::Content.V1Beta2.TextureDimensionsInfo optionalTextureDimensionsInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.TextureDimensionsInfo OptionalTextureDimensionsInfo {
          get { return optionalTextureDimensionsInfo_; }
          set {
            optionalTextureDimensionsInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_randomization_info" field.</summary>
        public const int OptionalRandomizationInfoFieldNumber = 3;
        private global::Content.V1Beta2.RandomizationInfo optionalRandomizationInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.RandomizationInfo OptionalRandomizationInfo {
          get { return optionalRandomizationInfo_; }
          set {
            optionalRandomizationInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_lightgen_info" field.</summary>
        public const int OptionalLightgenInfoFieldNumber = 4;
        private global::Content.V1Beta2.LightgenInfo optionalLightgenInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.LightgenInfo OptionalLightgenInfo {
          get { return optionalLightgenInfo_; }
          set {
            optionalLightgenInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_low_poly_outline_info" field.</summary>
        public const int OptionalLowPolyOutlineInfoFieldNumber = 5;
        private global::Content.V1Beta2.LowPolyOutlineInfo optionalLowPolyOutlineInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.LowPolyOutlineInfo OptionalLowPolyOutlineInfo {
          get { return optionalLowPolyOutlineInfo_; }
          set {
            optionalLowPolyOutlineInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_attributes_info" field.</summary>
        public const int OptionalAttributesInfoFieldNumber = 6;
        private global::Content.V1Beta2.AttributesInfo optionalAttributesInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.AttributesInfo OptionalAttributesInfo {
          get { return optionalAttributesInfo_; }
          set {
            optionalAttributesInfo_ = value;
          }
        }

        /// <summary>Field number for the "optional_scan_sample_size_info" field.</summary>
        public const int OptionalScanSampleSizeInfoFieldNumber = 7;
        private global::Content.V1Beta2.ScanSampleSizeInfo optionalScanSampleSizeInfo_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.ScanSampleSizeInfo OptionalScanSampleSizeInfo {
          get { return optionalScanSampleSizeInfo_; }
          set {
            optionalScanSampleSizeInfo_ = value;
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as PackageInfo);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(PackageInfo other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Compares each of the seven fields in field-number order and stops at the first
          // difference. Two nulls count as equal, and a null against a set message does not.
          if (!object.Equals(OptionalPlacementInfo, other.OptionalPlacementInfo)) return false;
          if (!object.Equals(OptionalTextureDimensionsInfo, other.OptionalTextureDimensionsInfo)) return false;
          if (!object.Equals(OptionalRandomizationInfo, other.OptionalRandomizationInfo)) return false;
          if (!object.Equals(OptionalLightgenInfo, other.OptionalLightgenInfo)) return false;
          if (!object.Equals(OptionalLowPolyOutlineInfo, other.OptionalLowPolyOutlineInfo)) return false;
          if (!object.Equals(OptionalAttributesInfo, other.OptionalAttributesInfo)) return false;
          if (!object.Equals(OptionalScanSampleSizeInfo, other.OptionalScanSampleSizeInfo)) return false;
          // Unknown fields also decide equality.
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          // Uses the same XOR scheme as the outer type, starting at 1 and adding only non-null
          // fields and unknown fields.
          int hash = 1;
          if (optionalPlacementInfo_ != null) hash ^= OptionalPlacementInfo.GetHashCode();
          if (optionalTextureDimensionsInfo_ != null) hash ^= OptionalTextureDimensionsInfo.GetHashCode();
          if (optionalRandomizationInfo_ != null) hash ^= OptionalRandomizationInfo.GetHashCode();
          if (optionalLightgenInfo_ != null) hash ^= OptionalLightgenInfo.GetHashCode();
          if (optionalLowPolyOutlineInfo_ != null) hash ^= OptionalLowPolyOutlineInfo.GetHashCode();
          if (optionalAttributesInfo_ != null) hash ^= OptionalAttributesInfo.GetHashCode();
          if (optionalScanSampleSizeInfo_ != null) hash ^= OptionalScanSampleSizeInfo.GetHashCode();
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
          // Sends the work through WriteRawMessage to InternalWriteTo, as in the outer class.
          output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          // Tags follow (field << 3) | 2, so fields 1 to 7 give 10, 18, 26, 34, 42, 50 and 58.
          // They are written in that order, and only for fields that are set.
          if (optionalPlacementInfo_ != null) {
            output.WriteRawTag(10);
            output.WriteMessage(OptionalPlacementInfo);
          }
          if (optionalTextureDimensionsInfo_ != null) {
            output.WriteRawTag(18);
            output.WriteMessage(OptionalTextureDimensionsInfo);
          }
          if (optionalRandomizationInfo_ != null) {
            output.WriteRawTag(26);
            output.WriteMessage(OptionalRandomizationInfo);
          }
          if (optionalLightgenInfo_ != null) {
            output.WriteRawTag(34);
            output.WriteMessage(OptionalLightgenInfo);
          }
          if (optionalLowPolyOutlineInfo_ != null) {
            output.WriteRawTag(42);
            output.WriteMessage(OptionalLowPolyOutlineInfo);
          }
          if (optionalAttributesInfo_ != null) {
            output.WriteRawTag(50);
            output.WriteMessage(OptionalAttributesInfo);
          }
          if (optionalScanSampleSizeInfo_ != null) {
            output.WriteRawTag(58);
            output.WriteMessage(OptionalScanSampleSizeInfo);
          }
          if (_unknownFields != null) {
            // Unrecognised fields come last, so re-serialising a parsed message keeps them.
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // Every tag here is below 128, so each present field adds exactly one tag byte plus its
          // length-prefixed message size. An instance with no fields set and no unknown fields has
          // size 0.
          if (optionalPlacementInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalPlacementInfo);
          }
          if (optionalTextureDimensionsInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalTextureDimensionsInfo);
          }
          if (optionalRandomizationInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalRandomizationInfo);
          }
          if (optionalLightgenInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalLightgenInfo);
          }
          if (optionalLowPolyOutlineInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalLowPolyOutlineInfo);
          }
          if (optionalAttributesInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalAttributesInfo);
          }
          if (optionalScanSampleSizeInfo_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(OptionalScanSampleSizeInfo);
          }
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(PackageInfo other) {
          // A null source is ignored.
          if (other == null) {
            return;
          }
          // Each present source field is merged into the matching target field, which is created
          // empty first if needed. Absent source fields leave the target's values untouched.
          if (other.optionalPlacementInfo_ != null) {
            if (optionalPlacementInfo_ == null) {
              OptionalPlacementInfo = new global::Content.V1Beta2.PlacementInfo();
            }
            OptionalPlacementInfo.MergeFrom(other.OptionalPlacementInfo);
          }
          if (other.optionalTextureDimensionsInfo_ != null) {
            if (optionalTextureDimensionsInfo_ == null) {
              OptionalTextureDimensionsInfo = new global::Content.V1Beta2.TextureDimensionsInfo();
            }
            OptionalTextureDimensionsInfo.MergeFrom(other.OptionalTextureDimensionsInfo);
          }
          if (other.optionalRandomizationInfo_ != null) {
            if (optionalRandomizationInfo_ == null) {
              OptionalRandomizationInfo = new global::Content.V1Beta2.RandomizationInfo();
            }
            OptionalRandomizationInfo.MergeFrom(other.OptionalRandomizationInfo);
          }
          if (other.optionalLightgenInfo_ != null) {
            if (optionalLightgenInfo_ == null) {
              OptionalLightgenInfo = new global::Content.V1Beta2.LightgenInfo();
            }
            OptionalLightgenInfo.MergeFrom(other.OptionalLightgenInfo);
          }
          if (other.optionalLowPolyOutlineInfo_ != null) {
            if (optionalLowPolyOutlineInfo_ == null) {
              OptionalLowPolyOutlineInfo = new global::Content.V1Beta2.LowPolyOutlineInfo();
            }
            OptionalLowPolyOutlineInfo.MergeFrom(other.OptionalLowPolyOutlineInfo);
          }
          if (other.optionalAttributesInfo_ != null) {
            if (optionalAttributesInfo_ == null) {
              OptionalAttributesInfo = new global::Content.V1Beta2.AttributesInfo();
            }
            OptionalAttributesInfo.MergeFrom(other.OptionalAttributesInfo);
          }
          if (other.optionalScanSampleSizeInfo_ != null) {
            if (optionalScanSampleSizeInfo_ == null) {
              OptionalScanSampleSizeInfo = new global::Content.V1Beta2.ScanSampleSizeInfo();
            }
            OptionalScanSampleSizeInfo.MergeFrom(other.OptionalScanSampleSizeInfo);
          }
          // Unknown fields from both sides are combined.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Parses into this instance through InternalMergeFrom, merging with any values already
          // set.
          input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          // The loop runs until ReadTag reports the end of this message's bytes.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                // Tags outside the seven listed below are kept in the unknown-field set.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // A repeated occurrence of any of these tags reads into the existing sub-message, so
              // the occurrences merge instead of the last one replacing the rest.
              case 10: {
                if (optionalPlacementInfo_ == null) {
                  OptionalPlacementInfo = new global::Content.V1Beta2.PlacementInfo();
                }
                input.ReadMessage(OptionalPlacementInfo);
                break;
              }
              case 18: {
                if (optionalTextureDimensionsInfo_ == null) {
                  OptionalTextureDimensionsInfo = new global::Content.V1Beta2.TextureDimensionsInfo();
                }
                input.ReadMessage(OptionalTextureDimensionsInfo);
                break;
              }
              case 26: {
                if (optionalRandomizationInfo_ == null) {
                  OptionalRandomizationInfo = new global::Content.V1Beta2.RandomizationInfo();
                }
                input.ReadMessage(OptionalRandomizationInfo);
                break;
              }
              case 34: {
                if (optionalLightgenInfo_ == null) {
                  OptionalLightgenInfo = new global::Content.V1Beta2.LightgenInfo();
                }
                input.ReadMessage(OptionalLightgenInfo);
                break;
              }
              case 42: {
                if (optionalLowPolyOutlineInfo_ == null) {
                  OptionalLowPolyOutlineInfo = new global::Content.V1Beta2.LowPolyOutlineInfo();
                }
                input.ReadMessage(OptionalLowPolyOutlineInfo);
                break;
              }
              case 50: {
                if (optionalAttributesInfo_ == null) {
                  OptionalAttributesInfo = new global::Content.V1Beta2.AttributesInfo();
                }
                input.ReadMessage(OptionalAttributesInfo);
                break;
              }
              case 58: {
                if (optionalScanSampleSizeInfo_ == null) {
                  OptionalScanSampleSizeInfo = new global::Content.V1Beta2.ScanSampleSizeInfo();
                }
                input.ReadMessage(OptionalScanSampleSizeInfo);
                break;
              }
            }
          }
        }
      }
    }
    #endregion
  }
  #endregion
}
#endregion Designer generated code
