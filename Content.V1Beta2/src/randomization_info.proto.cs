/*
 * Defines three message classes and one enum, and converts them to and from the Protocol Buffers
 * binary wire format. RandomizationInfo maps string keys to RandomizationParameters. Each
 * RandomizationParameters holds hue, saturation and gamma numbers, a SlotType, a list of
 * ColorFrequency pairs and an optional Next of its own type, so entries can form a chain of any
 * length. Each class follows one pattern: parsing reads tags in a loop and dispatches on each tag
 * value, and writing emits fields in field-number order, skipping values equal to their defaults.
 * CalculateSize must match the bytes the writer emits, because nested messages are length-prefixed
 * with that size. Tags the parser does not recognize are kept in an unknown-field set and written
 * back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class RandomizationInfo : pb::IMessage<RandomizationInfo>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser for the type. Its factory creates an empty RandomizationInfo, which the
  /// parse then fills through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<RandomizationInfo> _parser = new pb::MessageParser<RandomizationInfo>(() => new RandomizationInfo());
  /// <summary>
  /// Stays null until an unrecognized tag is parsed or merged in. Because of that, hashing, writing
  /// and sizing each check for null before using it.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<RandomizationInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The descriptor is looked up by position in the package's list of message types, so this
    // index must follow the order in which that descriptor lists its messages. The nested
    // ColorFrequency and RandomizationParameters types reach their descriptors through this one.
    get { return global::Content.V1Beta2.PackageTypesReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public RandomizationInfo() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public RandomizationInfo(RandomizationInfo other) : this() {
    // Builds a new map for the copy, so adding or removing keys on the copy leaves the source's
    // map unchanged.
    randomizableMaterials_ = other.randomizableMaterials_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public RandomizationInfo Clone() {
    return new RandomizationInfo(this);
  }

  /// <summary>Field number for the "randomizable_materials" field.</summary>
  public const int RandomizableMaterialsFieldNumber = 1;
  /// <summary>
  /// Codec for one map entry on the wire. The whole entry is a length-delimited record with tag 10,
  /// which is field 1 shifted left three bits, OR wire type 2. Inside the entry, the key is a
  /// string under tag 10 and the value is a RandomizationParameters under tag 18, which is (2
  /// &lt;&lt; 3) | 2.
  /// </summary>
  private static readonly pbc::MapField<string, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters>.Codec _map_randomizableMaterials_codec
      = new pbc::MapField<string, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForMessage(18, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters.Parser), 10);
  /// <summary>
  /// The field is readonly, so this map object lives as long as the message. Callers change
  /// contents through RandomizableMaterials rather than replacing the map.
  /// </summary>
  private readonly pbc::MapField<string, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters> randomizableMaterials_ = new pbc::MapField<string, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::MapField<string, global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters> RandomizableMaterials {
    get { return randomizableMaterials_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as RandomizationInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(RandomizationInfo other) {
    // A null argument, including any object that is not a RandomizationInfo (passed in as null by
    // the overload above), counts as unequal.
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Maps are compared by their key/value contents, not by reference. Each value is compared with
    // RandomizationParameters.Equals.
    if (!RandomizableMaterials.Equals(other.RandomizableMaterials)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // The map's hash is mixed in even when the map is empty. Unknown fields are mixed in only when
    // present. Each part mirrors a check in Equals, so equal messages get equal hashes.
    int hash = 1;
    hash ^= RandomizableMaterials.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces a JSON-style text for debugging and display, which the DebuggerDisplay attribute on
    // the class also uses.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage ends up in InternalWriteTo below, which does the field-by-field work.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Each map entry is written as its own tag-10 record. An empty map writes no bytes for this
    // field.
    randomizableMaterials_.WriteTo(ref output, _map_randomizableMaterials_codec);
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    // This must equal the byte count that InternalWriteTo produces. A mismatch would corrupt the
    // length prefix whenever this message is nested inside another.
    size += randomizableMaterials_.CalculateSize(_map_randomizableMaterials_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(RandomizationInfo other) {
    // Merging from null leaves this message unchanged instead of throwing.
    if (other == null) {
      return;
    }
    // Keys from other are added. A key present in both ends up holding other's value, not a
    // field-by-field merge of the two values.
    randomizableMaterials_.MergeFrom(other.randomizableMaterials_);
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // The stream is read through InternalMergeFrom. Fields already set here are merged with the
    // parsed ones rather than cleared first.
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 once this message's input is used up, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Any tag not matched below is stored as an unknown field. For example, tag 8 (field 1
          // sent as a varint instead of length-delimited) lands here rather than in the map.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Each tag-10 record adds one key/value pair. If the same key appears again later in the
          // stream, the later value is the one kept.
          randomizableMaterials_.AddEntriesFrom(ref input, _map_randomizableMaterials_codec);
          break;
        }
      }
    }
  }

  #region Nested types
  /// <summary>Container for nested types declared in the RandomizationInfo message type.</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static partial class Types {
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class ColorFrequency : pb::IMessage<ColorFrequency>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Shared parser. The colors codec in RandomizationParameters uses it to create each
      /// ColorFrequency it parses.
      /// </summary>
      private static readonly pb::MessageParser<ColorFrequency> _parser = new pb::MessageParser<ColorFrequency>(() => new ColorFrequency());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<ColorFrequency> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Position 0 among RandomizationInfo's nested message types in the descriptor.
        get { return global::Content.V1Beta2.RandomizationInfo.Descriptor.NestedTypes[0]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ColorFrequency() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ColorFrequency(ColorFrequency other) : this() {
        // The color is copied through Clone only when present, and a null color stays null. The
        // frequency is a plain value copy.
        color_ = other.color_ != null ? other.color_.Clone() : null;
        frequency_ = other.frequency_;
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public ColorFrequency Clone() {
        return new ColorFrequency(this);
      }

      /// <summary>Field number for the "color" field.</summary>
      public const int ColorFieldNumber = 1;
      /// <summary>
      /// Null means the color is absent. This is how an unset color differs from a present but
      /// empty RGBColor, which is still written as a zero-length record.
      /// </summary>
      private global::Content.V1Beta2.RGBColor color_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public global::Content.V1Beta2.RGBColor Color {
        get { return color_; }
        set {
          color_ = value;
        }
      }

      /// <summary>Field number for the "frequency" field.</summary>
      public const int FrequencyFieldNumber = 2;
      /// <summary>
      /// Zero counts as unset: it is neither written nor hashed.
      /// </summary>
      private double frequency_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public double Frequency {
        get { return frequency_; }
        set {
          frequency_ = value;
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as ColorFrequency);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(ColorFrequency other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // object.Equals returns true when both colors are null, false when only one is, and
        // otherwise defers to RGBColor.Equals.
        if (!object.Equals(Color, other.Color)) return false;
        // Doubles are compared by bit pattern. So two NaNs with identical bits count as equal,
        // while 0.0 and -0.0 do not.
        if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Frequency, other.Frequency)) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        // Parts are mixed into the hash only when set, matching what the writer emits.
        if (color_ != null) hash ^= Color.GetHashCode();
        if (Frequency != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Frequency);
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
        // Tag 10 is field 1 with wire type 2. WriteMessage writes a length prefix taken from the
        // color's CalculateSize, then the color's bytes.
        if (color_ != null) {
          output.WriteRawTag(10);
          output.WriteMessage(Color);
        }
        // -0.0 compares equal to 0D, so it is skipped here and reads back as +0.0. NaN compares
        // unequal to 0D, so it is written.
        if (Frequency != 0D) {
          // 17 is (2 << 3) | 1, meaning field 2 stored as a fixed 64-bit value.
          output.WriteRawTag(17);
          output.WriteDouble(Frequency);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (color_ != null) {
          // One tag byte plus the length prefix and body that ComputeMessageSize counts.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Color);
        }
        if (Frequency != 0D) {
          // One tag byte plus the eight bytes of a fixed 64-bit double.
          size += 1 + 8;
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(ColorFrequency other) {
        if (other == null) {
          return;
        }
        // Merges into the existing color field by field rather than replacing it. A new RGBColor
        // is created first only when none exists yet.
        if (other.color_ != null) {
          if (color_ == null) {
            Color = new global::Content.V1Beta2.RGBColor();
          }
          Color.MergeFrom(other.Color);
        }
        // A zero frequency in other cannot clear a nonzero one here, since zero means unset.
        if (other.Frequency != 0D) {
          Frequency = other.Frequency;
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
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // If tag 10 appears more than once, every occurrence is merged into the same RGBColor
            // instance.
            case 10: {
              if (color_ == null) {
                Color = new global::Content.V1Beta2.RGBColor();
              }
              input.ReadMessage(Color);
              break;
            }
            case 17: {
              // For a repeated tag 17, the last value read wins.
              Frequency = input.ReadDouble();
              break;
            }
          }
        }
      }
    }

    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed partial class RandomizationParameters : pb::IMessage<RandomizationParameters>
        , pb::IBufferMessage
    {
      /// <summary>
      /// Shared parser, used for map values in RandomizationInfo and for Next by callers of
      /// ReadMessage.
      /// </summary>
      private static readonly pb::MessageParser<RandomizationParameters> _parser = new pb::MessageParser<RandomizationParameters>(() => new RandomizationParameters());
      private pb::UnknownFieldSet _unknownFields;

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pb::MessageParser<RandomizationParameters> Parser { get { return _parser; } }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        // Position 1 among RandomizationInfo's nested message types in the descriptor.
        get { return global::Content.V1Beta2.RandomizationInfo.Descriptor.NestedTypes[1]; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RandomizationParameters() {
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RandomizationParameters(RandomizationParameters other) : this() {
        // Scalars and the enum are copied by value. The colors list is rebuilt with Clone, so
        // adding or removing elements on the copy leaves the source list unchanged.
        hue_ = other.hue_;
        saturation_ = other.saturation_;
        gamma_ = other.gamma_;
        slotType_ = other.slotType_;
        colors_ = other.colors_.Clone();
        // Next is copied only when the oneof case is Next. Clone on it recurses, so the whole
        // chain of Next entries is copied.
        switch (other.OptionalNextCase) {
          case OptionalNextOneofCase.Next:
            Next = other.Next.Clone();
            break;
        }

        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public RandomizationParameters Clone() {
        return new RandomizationParameters(this);
      }

      /// <summary>Field number for the "hue" field.</summary>
      public const int HueFieldNumber = 1;
      /// <summary>
      /// Hue, saturation and gamma each treat 0 as unset: a zero value is not written, hashed or
      /// merged over an existing value.
      /// </summary>
      private double hue_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public double Hue {
        get { return hue_; }
        set {
          hue_ = value;
        }
      }

      /// <summary>Field number for the "saturation" field.</summary>
      public const int SaturationFieldNumber = 2;
      private double saturation_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public double Saturation {
        get { return saturation_; }
        set {
          saturation_ = value;
        }
      }

      /// <summary>Field number for the "gamma" field.</summary>
      public const int GammaFieldNumber = 3;
      private double gamma_;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public double Gamma {
        get { return gamma_; }
        set {
          gamma_ = value;
        }
      }

      /// <summary>Field number for the "slot_type" field.</summary>
      public const int SlotTypeFieldNumber = 4;
      /// <summary>
      /// Invalid, with value 0, is the default and counts as unset, so it is neither written nor
      /// merged.
      /// </summary>
      private global::Content.V1Beta2.RandomizationInfo.Types.SlotType slotType_ = global::Content.V1Beta2.RandomizationInfo.Types.SlotType.Invalid;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public global::Content.V1Beta2.RandomizationInfo.Types.SlotType SlotType {
        get { return slotType_; }
        set {
          slotType_ = value;
        }
      }

      /// <summary>Field number for the "colors" field.</summary>
      public const int ColorsFieldNumber = 5;
      /// <summary>
      /// Tag 42 is (5 &lt;&lt; 3) | 2. Each color becomes its own length-delimited record under
      /// this tag.
      /// </summary>
      private static readonly pb::FieldCodec<global::Content.V1Beta2.RandomizationInfo.Types.ColorFrequency> _repeated_colors_codec
          = pb::FieldCodec.ForMessage(42, global::Content.V1Beta2.RandomizationInfo.Types.ColorFrequency.Parser);
      /// <summary>
      /// The field is readonly, so the list object is never replaced. Callers edit its contents
      /// through Colors.
      /// </summary>
      private readonly pbc::RepeatedField<global::Content.V1Beta2.RandomizationInfo.Types.ColorFrequency> colors_ = new pbc::RepeatedField<global::Content.V1Beta2.RandomizationInfo.Types.ColorFrequency>();
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public pbc::RepeatedField<global::Content.V1Beta2.RandomizationInfo.Types.ColorFrequency> Colors {
        get { return colors_; }
      }

      /// <summary>Field number for the "next" field.</summary>
      public const int NextFieldNumber = 6;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters Next {
        // Returns null unless the oneof case is Next, so a stale stored object cannot leak out.
        get { return optionalNextCase_ == OptionalNextOneofCase.Next ? (global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters) optionalNext_ : null; }
        set {
          optionalNext_ = value;
          // Assigning null clears the case back to None. Any non-null value selects Next.
          optionalNextCase_ = value == null ? OptionalNextOneofCase.None : OptionalNextOneofCase.Next;
        }
      }

      /// <summary>
      /// Storage for the optional_next oneof. It only holds meaning while optionalNextCase_ is
      /// Next.
      /// </summary>
      private object optionalNext_;
      /// <summary>Enum of possible cases for the "optional_next" oneof.</summary>
      public enum OptionalNextOneofCase {
        None = 0,
        /// <summary>
        /// The case value equals Next's field number, 6.
        /// </summary>
        Next = 6,
      }
      private OptionalNextOneofCase optionalNextCase_ = OptionalNextOneofCase.None;
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public OptionalNextOneofCase OptionalNextCase {
        get { return optionalNextCase_; }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void ClearOptionalNext() {
        // Resets both the case and the stored object, so the getter returns null afterwards.
        optionalNextCase_ = OptionalNextOneofCase.None;
        optionalNext_ = null;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as RandomizationParameters);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public bool Equals(RandomizationParameters other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        if (ReferenceEquals(other, this)) {
          return true;
        }
        // Equality checks hue, saturation and gamma bit for bit, then the slot type and the colors
        // in order. It then compares Next recursively down the chain, and finally the oneof case.
        if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Hue, other.Hue)) return false;
        if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Saturation, other.Saturation)) return false;
        if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Gamma, other.Gamma)) return false;
        if (SlotType != other.SlotType) return false;
        if(!colors_.Equals(other.colors_)) return false;
        if (!object.Equals(Next, other.Next)) return false;
        if (OptionalNextCase != other.OptionalNextCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        if (Hue != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Hue);
        if (Saturation != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Saturation);
        if (Gamma != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Gamma);
        // The hash only mixes in values that the writer would emit, so defaults contribute
        // nothing.
        if (SlotType != global::Content.V1Beta2.RandomizationInfo.Types.SlotType.Invalid) hash ^= SlotType.GetHashCode();
        hash ^= colors_.GetHashCode();
        // The Next hash is taken only when the case is Next. The case number (0 or 6) is then
        // mixed in as well.
        if (optionalNextCase_ == OptionalNextOneofCase.Next) hash ^= Next.GetHashCode();
        hash ^= (int) optionalNextCase_;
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
        // Tag 9 is (1 << 3) | 1, meaning field 1 as a fixed 64-bit double.
        if (Hue != 0D) {
          output.WriteRawTag(9);
          output.WriteDouble(Hue);
        }
        if (Saturation != 0D) {
          output.WriteRawTag(17);
          output.WriteDouble(Saturation);
        }
        if (Gamma != 0D) {
          // Tag 25 is (3 << 3) | 1, meaning field 3 as a fixed 64-bit double.
          output.WriteRawTag(25);
          output.WriteDouble(Gamma);
        }
        if (SlotType != global::Content.V1Beta2.RandomizationInfo.Types.SlotType.Invalid) {
          // Tag 32 is (4 << 3) | 0, meaning field 4 as a varint holding the enum's number.
          output.WriteRawTag(32);
          output.WriteEnum((int) SlotType);
        }
        // Colors are written in list order, one tag-42 record each. An empty list writes nothing.
        colors_.WriteTo(ref output, _repeated_colors_codec);
        // Next is written under tag 50, which is (6 << 3) | 2, with a length prefix. Writing
        // recurses through the whole chain of Next entries.
        if (optionalNextCase_ == OptionalNextOneofCase.Next) {
          output.WriteRawTag(50);
          output.WriteMessage(Next);
        }
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        if (Hue != 0D) {
          // One tag byte plus eight data bytes, as with each of the three doubles.
          size += 1 + 8;
        }
        if (Saturation != 0D) {
          size += 1 + 8;
        }
        if (Gamma != 0D) {
          size += 1 + 8;
        }
        if (SlotType != global::Content.V1Beta2.RandomizationInfo.Types.SlotType.Invalid) {
          // The enum is sized as a varint. For example, Diffuse (1) costs 1 tag byte plus 1 value
          // byte, 2 bytes in total.
          size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SlotType);
        }
        size += colors_.CalculateSize(_repeated_colors_codec);
        if (optionalNextCase_ == OptionalNextOneofCase.Next) {
          // One tag byte plus Next's length prefix and body, computed recursively.
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(Next);
        }
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
      public void MergeFrom(RandomizationParameters other) {
        // Merging from null leaves this message unchanged.
        if (other == null) {
          return;
        }
        // Only nonzero scalars from other overwrite the values here.
        if (other.Hue != 0D) {
          Hue = other.Hue;
        }
        if (other.Saturation != 0D) {
          Saturation = other.Saturation;
        }
        if (other.Gamma != 0D) {
          Gamma = other.Gamma;
        }
        if (other.SlotType != global::Content.V1Beta2.RandomizationInfo.Types.SlotType.Invalid) {
          SlotType = other.SlotType;
        }
        // Colors are appended, not replaced. Merging a message with 2 colors into one with 3
        // leaves 5.
        colors_.Add(other.colors_);
        switch (other.OptionalNextCase) {
          case OptionalNextOneofCase.Next:
            // Next is merged in place: a new instance is created only if none exists, and then the
            // existing chain absorbs other's chain level by level.
            if (Next == null) {
              Next = new global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters();
            }
            Next.MergeFrom(other.Next);
            break;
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
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unrecognized tags, including a known field sent with a different wire type, are
              // kept as unknown fields.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            case 9: {
              Hue = input.ReadDouble();
              break;
            }
            case 17: {
              Saturation = input.ReadDouble();
              break;
            }
            case 25: {
              Gamma = input.ReadDouble();
              break;
            }
            case 32: {
              // The cast keeps any number, so an unlisted value such as 9 is stored as (SlotType)9
              // rather than rejected.
              SlotType = (global::Content.V1Beta2.RandomizationInfo.Types.SlotType) input.ReadEnum();
              break;
            }
            case 42: {
              // Each tag-42 record appends one ColorFrequency parsed by its own parser.
              colors_.AddEntriesFrom(ref input, _repeated_colors_codec);
              break;
            }
            case 50: {
              // A fresh instance is built, seeded with the current Next if one exists, and the
              // parsed bytes are then merged on top. Repeated tag-50 records therefore combine
              // instead of overwriting each other.
              global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters subBuilder = new global::Content.V1Beta2.RandomizationInfo.Types.RandomizationParameters();
              if (optionalNextCase_ == OptionalNextOneofCase.Next) {
                subBuilder.MergeFrom(Next);
              }
              input.ReadMessage(subBuilder);
              // Next now refers to the new instance. Any outside reference to the previous Next no
              // longer reflects this message's Next.
              Next = subBuilder;
              break;
            }
          }
        }
      }
    }

    #region Enums
    /// <summary>
    /// Zero (Invalid) is the default, treated as unset by RandomizationParameters. The OriginalName
    /// attributes give each member's schema name, which the JSON formatting writes in place of the
    /// C# member name.
    /// </summary>
    public enum SlotType {
      [pbr::OriginalName("SLOT_TYPE_INVALID")] Invalid = 0,
      [pbr::OriginalName("SLOT_TYPE_DIFFUSE")] Diffuse = 1,
      [pbr::OriginalName("SLOT_TYPE_REFLECT_COLOR")] ReflectColor = 2,
      [pbr::OriginalName("SLOT_TYPE_REFRACT_COLOR")] RefractColor = 3,
      [pbr::OriginalName("SLOT_TYPE_COAT_COLOR")] CoatColor = 4,
      [pbr::OriginalName("SLOT_TYPE_SHEEN_COLOR")] SheenColor = 5,
    }

    #endregion

  }
  #endregion Nested types

}

#endregion

}

#endregion Designer generated code
