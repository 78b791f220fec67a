/*
 * Defines a protobuf message that holds an enum Type and two independent optional sub-messages,
 * each modelled as a oneof with a single member: one holds a single MaterialAssignmentInfo, the
 * other holds a nested wrapper around a list of them. The property setters keep each oneof's
 * stored object and its case field in step. Equals, GetHashCode, CalculateSize, InternalWriteTo
 * and MergeFrom all branch on those case fields rather than on nullness alone. Serialization goes
 * through WriteTo, which hands off to InternalWriteTo, and parsing goes through Parser or
 * MergeFrom(CodedInputStream), which land in InternalMergeFrom. CalculateSize must agree with what
 * InternalWriteTo writes, field for field, so both test the same conditions.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class FindRepresentationInfoResponse : pb::IMessage<FindRepresentationInfoResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory makes an empty message that parsing then fills through
    /// InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<FindRepresentationInfoResponse> _parser = new pb::MessageParser<FindRepresentationInfoResponse>(() => new FindRepresentationInfoResponse());
    /// <summary>
    /// Holds wire fields whose tags this type does not recognise. It stays null until one is met,
    /// and it is written back out, compared and hashed, so such data survives a round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FindRepresentationInfoResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index into the package descriptor's message types. It must match this message's position
      // there, or reflection will describe a different message.
      get { return global::Content.V1Beta2.PackagesApiReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only the IMessage interface reach the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindRepresentationInfoResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindRepresentationInfoResponse(FindRepresentationInfoResponse other) : this() {
      // The enum is a value type, so plain assignment copies it. Each oneof is deep-cloned only
      // when its case is set, so the clone shares no sub-message with the source.
      type_ = other.type_;
      if (other.OptionalMaterialAssignmentInfoCase == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo) {
        MaterialAssignmentInfo = other.MaterialAssignmentInfo.Clone();
      }
      if (other.OptionalMaterialsAssignmentInfoCase == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo) {
        MaterialsAssignmentInfo = other.MaterialsAssignmentInfo.Clone();
      }
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindRepresentationInfoResponse Clone() {
      // Deep copy through the copy constructor, so edits to the clone's sub-messages leave this
      // instance unchanged.
      return new FindRepresentationInfoResponse(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Zero is the proto3 default, so a zero Type is never written and never overrides another
    /// value on merge.
    /// </summary>
    private global::Content.V1Beta2.RepresentationInfo type_ = 0;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public RepresentationInfo Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "material_assignment_info" field.</summary>
    public const int MaterialAssignmentInfoFieldNumber = 2;

    /// <summary>Field number for the "materials_assignment_info" field.</summary>
    public const int MaterialsAssignmentInfoFieldNumber = 3;
    /// <summary>
    /// Backing store for the first oneof. It is read only through MaterialAssignmentInfo, which
    /// casts it after checking the case field.
    /// </summary>
    private object optionalMaterialAssignmentInfo_;
    /// <summary>Enum of possible cases for the "optional_material_assignment_info" oneof.</summary>
    public enum OptionalMaterialAssignmentInfoOneofCase {
      None = 0,
      MaterialAssignmentInfo = 2,
    }
    /// <summary>
    /// Case tag for this oneof. Its numeric values match the field numbers, so None (0) means unset
    /// and 2 means field 2 is present.
    /// </summary>
    private FindRepresentationInfoResponse.OptionalMaterialAssignmentInfoOneofCase optionalMaterialAssignmentInfoCase_ = FindRepresentationInfoResponse.OptionalMaterialAssignmentInfoOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MaterialAssignmentInfo MaterialAssignmentInfo {
      // Returns null whenever the case is not MaterialAssignmentInfo, whatever the object field
      // holds.
      get { return optionalMaterialAssignmentInfoCase_ == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo ? (global::Content.V1Beta2.MaterialAssignmentInfo) optionalMaterialAssignmentInfo_ : null; }
      set {
        optionalMaterialAssignmentInfo_ = value;
        // Assigning null clears the oneof by setting the case to None. Any non-null value marks it
        // present, even an empty message, which is then still serialized.
        optionalMaterialAssignmentInfoCase_ = value == null ? OptionalMaterialAssignmentInfoOneofCase.None : OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo;
      }
    }

    /// <summary>
    /// Separate backing store for the second oneof, so both optional fields can be set at the same
    /// time.
    /// </summary>
    private object optionalMaterialsAssignmentInfo_;
    /// <summary>Enum of possible cases for the "optional_materials_assignment_info" oneof.</summary>
    public enum OptionalMaterialsAssignmentInfoOneofCase {
      None = 0,
      MaterialsAssignmentInfo = 3,
    }
    /// <summary>
    /// Case tag for the second oneof: 0 means unset and 3 means field 3 is present.
    /// </summary>
    private FindRepresentationInfoResponse.OptionalMaterialsAssignmentInfoOneofCase optionalMaterialsAssignmentInfoCase_ = FindRepresentationInfoResponse.OptionalMaterialsAssignmentInfoOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.FindRepresentationInfoResponse.Types.OptionalMaterialsAssignmentInfo MaterialsAssignmentInfo {
      get { return optionalMaterialsAssignmentInfoCase_ == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo ? (global::Content.V1Beta2.FindRepresentationInfoResponse.Types.OptionalMaterialsAssignmentInfo) optionalMaterialsAssignmentInfo_ : null; }
      set {
        optionalMaterialsAssignmentInfo_ = value;
        // Same rule as the first oneof: null means None, and a wrapper with an empty Set still
        // counts as present.
        optionalMaterialsAssignmentInfoCase_ = value == null ? OptionalMaterialsAssignmentInfoOneofCase.None : OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalMaterialAssignmentInfoOneofCase OptionalMaterialAssignmentInfoCase {
      get { return optionalMaterialAssignmentInfoCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalMaterialAssignmentInfo() {
      // After this the getter returns null, and nothing is written for field 2.
      optionalMaterialAssignmentInfoCase_ = OptionalMaterialAssignmentInfoOneofCase.None;
      optionalMaterialAssignmentInfo_ = null;
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalMaterialsAssignmentInfoOneofCase OptionalMaterialsAssignmentInfoCase {
      get { return optionalMaterialsAssignmentInfoCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalMaterialsAssignmentInfo() {
      // Same as ClearOptionalMaterialAssignmentInfo, but for field 3.
      optionalMaterialsAssignmentInfoCase_ = OptionalMaterialsAssignmentInfoOneofCase.None;
      optionalMaterialsAssignmentInfo_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // An object of another type becomes null through the as cast, and the typed overload then
      // returns false.
      return Equals(other as FindRepresentationInfoResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FindRepresentationInfoResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in order, and the first mismatch returns false. Sub-messages go
      // through object.Equals, which also treats two nulls as equal.
      if (Type != other.Type) return false;
      if (!object.Equals(MaterialAssignmentInfo, other.MaterialAssignmentInfo)) return false;
      if (!object.Equals(MaterialsAssignmentInfo, other.MaterialsAssignmentInfo)) return false;
      if (OptionalMaterialAssignmentInfoCase != other.OptionalMaterialAssignmentInfoCase) return false;
      if (OptionalMaterialsAssignmentInfoCase != other.OptionalMaterialsAssignmentInfoCase) return false;
      // Unknown fields count toward equality, so two messages that differ only in unrecognised
      // wire data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Only set fields feed the XOR, as in Equals, so equal messages hash alike. For example, a
      // message with only Type set hashes as 1 ^ Type.GetHashCode() ^ 0 ^ 0.
      if (Type != 0) hash ^= Type.GetHashCode();
      if (optionalMaterialAssignmentInfoCase_ == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo) hash ^= MaterialAssignmentInfo.GetHashCode();
      if (optionalMaterialsAssignmentInfoCase_ == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo) hash ^= MaterialsAssignmentInfo.GetHashCode();
      // Each case is mixed in as its field number (2 or 3) when set, and as 0 when not.
      hash ^= (int) optionalMaterialAssignmentInfoCase_;
      hash ^= (int) optionalMaterialsAssignmentInfoCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON for diagnostics; the DebuggerDisplay attribute on the class
      // shows this text.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to InternalWriteTo through the library's buffered writer.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order, and a zero Type is skipped because proto3 omits
      // default scalars.
      if (Type != 0) {
        // Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (optionalMaterialAssignmentInfoCase_ == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo) {
        // Tag 18 is field 2 with wire type 2 (length-delimited): 2 << 3 | 2. WriteMessage writes
        // the length and then the body.
        output.WriteRawTag(18);
        output.WriteMessage(MaterialAssignmentInfo);
      }
      if (optionalMaterialsAssignmentInfoCase_ == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo) {
        // Tag 26 is field 3, length-delimited: 3 << 3 | 2.
        output.WriteRawTag(26);
        output.WriteMessage(MaterialsAssignmentInfo);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Type != 0) {
        // Every tag here is below 128 and so fits in one varint byte, hence the 1. For example,
        // Type with value 2 takes 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (optionalMaterialAssignmentInfoCase_ == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo) {
        // ComputeMessageSize includes the length prefix, so an empty MaterialAssignmentInfo costs
        // 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaterialAssignmentInfo);
      }
      if (optionalMaterialsAssignmentInfoCase_ == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo) {
        // A wrapper with no Set entries still costs 2 bytes, a tag and a zero length, because
        // presence is tracked by the case and not by the list.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MaterialsAssignmentInfo);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FindRepresentationInfoResponse other) {
      // Merging null does nothing.
      if (other == null) {
        return;
      }
      // Proto3 merge rule: a zero Type in other never overwrites this one, and any non-zero value
      // replaces it.
      if (other.Type != 0) {
        Type = other.Type;
      }
      switch (other.OptionalMaterialAssignmentInfoCase) {
        case OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo:
          // When this side has no value, an empty one is created first. The merge then copies
          // other's fields into a fresh instance instead of sharing other's object.
          if (MaterialAssignmentInfo == null) {
            MaterialAssignmentInfo = new global::Content.V1Beta2.MaterialAssignmentInfo();
          }
          // Merges field by field instead of replacing, so fields set only on this side survive.
          MaterialAssignmentInfo.MergeFrom(other.MaterialAssignmentInfo);
          break;
      }
      switch (other.OptionalMaterialsAssignmentInfoCase) {
        case OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo:
          if (MaterialsAssignmentInfo == null) {
            MaterialsAssignmentInfo = new global::Content.V1Beta2.FindRepresentationInfoResponse.Types.OptionalMaterialsAssignmentInfo();
          }
          // For the wrapper this appends other's Set entries after this one's, so the list grows;
          // see the nested MergeFrom.
          MaterialsAssignmentInfo.MergeFrom(other.MaterialsAssignmentInfo);
          break;
      }
      // Unknown fields from both sides are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to InternalMergeFrom. It merges into the existing state rather than clearing it
      // first.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the enclosing length-delimited message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are kept as unknown fields instead of being dropped. This includes
            // a known field number read with an unexpected wire type, because its tag matches no
            // case.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The number is cast without a range check, so a value that RepresentationInfo does
            // not name is kept as it is. A later tag 8 overwrites an earlier one.
            Type = (global::Content.V1Beta2.RepresentationInfo) input.ReadEnum();
            break;
          }
          case 18: {
            global::Content.V1Beta2.MaterialAssignmentInfo subBuilder = new global::Content.V1Beta2.MaterialAssignmentInfo();
            // If field 2 appeared earlier in the same input, its contents are merged into the new
            // builder before reading. Repeated occurrences therefore combine, rather than the last
            // one simply winning.
            if (optionalMaterialAssignmentInfoCase_ == OptionalMaterialAssignmentInfoOneofCase.MaterialAssignmentInfo) {
              subBuilder.MergeFrom(MaterialAssignmentInfo);
            }
            input.ReadMessage(subBuilder);
            // Assigning through the setter also sets the case to MaterialAssignmentInfo.
            MaterialAssignmentInfo = subBuilder;
            break;
          }
          case 26: {
            global::Content.V1Beta2.FindRepresentationInfoResponse.Types.OptionalMaterialsAssignmentInfo subBuilder = new global::Content.V1Beta2.FindRepresentationInfoResponse.Types.OptionalMaterialsAssignmentInfo();
            if (optionalMaterialsAssignmentInfoCase_ == OptionalMaterialsAssignmentInfoOneofCase.MaterialsAssignmentInfo) {
              // Same merge-before-read rule. For the wrapper this means Set entries from several
              // occurrences of field 3 are concatenated.
              subBuilder.MergeFrom(MaterialsAssignmentInfo);
            }
            input.ReadMessage(subBuilder);
            MaterialsAssignmentInfo = subBuilder;
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the FindRepresentationInfoResponse message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Wrapper message whose only field is a repeated list of MaterialAssignmentInfo. Putting the
      /// list inside a message lets the outer oneof record presence, so an empty list can be told
      /// apart from no list.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class OptionalMaterialsAssignmentInfo : pb::IMessage<OptionalMaterialsAssignmentInfo>
          , pb::IBufferMessage
      {
        private static readonly pb::MessageParser<OptionalMaterialsAssignmentInfo> _parser = new pb::MessageParser<OptionalMaterialsAssignmentInfo>(() => new OptionalMaterialsAssignmentInfo());
        private pb::UnknownFieldSet _unknownFields;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<OptionalMaterialsAssignmentInfo> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // First nested type of the outer message's descriptor; the order must match the schema.
          get { return global::Content.V1Beta2.FindRepresentationInfoResponse.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public OptionalMaterialsAssignmentInfo() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public OptionalMaterialsAssignmentInfo(OptionalMaterialsAssignmentInfo other) : this() {
          // Clones the list; RepeatedField.Clone also clones message elements, so the copy owns
          // its own entries.
          set_ = other.set_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public OptionalMaterialsAssignmentInfo Clone() {
          return new OptionalMaterialsAssignmentInfo(this);
        }

        /// <summary>Field number for the "set" field.</summary>
        public const int SetFieldNumber = 1;
        /// <summary>
        /// Codec for the list elements, bound to tag 10 (field 1, length-delimited: 1 &lt;&lt; 3 |
        /// 2). Writing, sizing and reading all use it, which keeps the three consistent.
        /// </summary>
        private static readonly pb::FieldCodec<global::Content.V1Beta2.MaterialAssignmentInfo> _repeated_set_codec
            = pb::FieldCodec.ForMessage(10, global::Content.V1Beta2.MaterialAssignmentInfo.Parser);
        /// <summary>
        /// Readonly and never null. Set returns this live list, so callers add or remove entries on
        /// it directly instead of assigning a new one.
        /// </summary>
        private readonly pbc::RepeatedField<global::Content.V1Beta2.MaterialAssignmentInfo> set_ = new pbc::RepeatedField<global::Content.V1Beta2.MaterialAssignmentInfo>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::Content.V1Beta2.MaterialAssignmentInfo> Set {
          get { return set_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as OptionalMaterialsAssignmentInfo);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(OptionalMaterialsAssignmentInfo other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // RepeatedField equality compares the count and then the elements in order, so the same
          // entries in a different order are not equal.
          if(!set_.Equals(other.set_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // The list is always hashed, even when empty.
          hash ^= set_.GetHashCode();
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
          // Each element is written as its own tag-10 record with a length prefix. An empty list
          // writes nothing.
          set_.WriteTo(ref output, _repeated_set_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          // Sums the tag and length-prefixed size of each element. For example, two empty elements
          // give 2 × (1 + 1) = 4 bytes.
          size += set_.CalculateSize(_repeated_set_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(OptionalMaterialsAssignmentInfo other) {
          if (other == null) {
            return;
          }
          // Appends and never replaces or removes duplicates: 2 entries merged with 3 give 5.
          set_.Add(other.set_);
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
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 10: {
                // Reads one element per tag-10 record and appends it; the codec handles the length
                // prefix.
                set_.AddEntriesFrom(ref input, _repeated_set_codec);
                break;
              }
            }
          }
        }

      }

    }
    #endregion

  }

}

#endregion Designer generated code
