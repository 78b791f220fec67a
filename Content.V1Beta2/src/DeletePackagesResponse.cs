/*
 * Represents the reply to a package deletion as a protocol buffer message with three fields: a
 * status, a list of deleted package strings and an assets-in-use flag. InternalWriteTo and
 * CalculateSize both skip any field at its default value under the same conditions, so the size
 * they report matches the bytes that are written. Parsing goes through the static Parser or
 * MergeFrom, which loops over wire tags and keeps unrecognised ones in _unknownFields so they are
 * written out again. Equality, hashing, cloning and merging all cover the three fields plus those
 * unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class DeletePackagesResponse : pb::IMessage<DeletePackagesResponse>
      , pb::IBufferMessage
      , global::System.IEquatable<DeletePackagesResponse>
      , pb::IMessage
      , pb::IDeepCloneable<DeletePackagesResponse>
  {
    /// <summary>
    /// One shared parser serves all callers; its factory makes an empty instance, which parsing
    /// then fills in.
    /// </summary>
    private static readonly pb::MessageParser<DeletePackagesResponse> _parser = new pb::MessageParser<DeletePackagesResponse>(() => new DeletePackagesResponse());
    /// <summary>
    /// Holds input fields whose tags this message does not recognise. It stays null until one is
    /// read, so every user checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<DeletePackagesResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the file descriptor's message list,
      // so the index has to match that list's order.
      get { return global::Content.V1Beta2.PackagesApiReflection.Descriptor.MessageTypes[45]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DeletePackagesResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DeletePackagesResponse(DeletePackagesResponse other) : this() {
      status_ = other.status_;
      // The list is cloned rather than shared, so adding to the copy leaves the source unchanged.
      // Status and the flag are value types and copy directly.
      deletedPackages_ = other.deletedPackages_.Clone();
      assetsInUse_ = other.assetsInUse_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public DeletePackagesResponse Clone() {
      return new DeletePackagesResponse(this);
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 1;
    /// <summary>
    /// Defaults to Invalid, the zero value, which counts as unset: it is never written to the wire
    /// and never overrides another message in MergeFrom.
    /// </summary>
    private global::Content.V1Beta2.DeletePackagesResponse.Types.Status status_ = global::Content.V1Beta2.DeletePackagesResponse.Types.Status.Invalid;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.DeletePackagesResponse.Types.Status Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "deleted_packages" field.</summary>
    public const int DeletedPackagesFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with the length-delimited wire type (2 &lt;&lt; 3 | 2). Each string is
    /// written as its own tag, length and UTF-8 bytes.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_deletedPackages_codec
        = pb::FieldCodec.ForString(18);
    /// <summary>
    /// The field is readonly and has no setter, so callers change the list's contents in place and
    /// the list is never null.
    /// </summary>
    private readonly pbc::RepeatedField<string> deletedPackages_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> DeletedPackages {
      get { return deletedPackages_; }
    }

    /// <summary>Field number for the "assets_in_use" field.</summary>
    public const int AssetsInUseFieldNumber = 3;
    private bool assetsInUse_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool AssetsInUse {
      get { return assetsInUse_; }
      set {
        assetsInUse_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as DeletePackagesResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(DeletePackagesResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Status != other.Status) return false;
      // The lists are compared element by element in order, so the same names in a different order
      // are unequal.
      if(!deletedPackages_.Equals(other.deletedPackages_)) return false;
      if (AssetsInUse != other.AssetsInUse) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued scalars are left out of the hash, in line with how they are skipped on the
      // wire.
      if (Status != global::Content.V1Beta2.DeletePackagesResponse.Types.Status.Invalid) hash ^= Status.GetHashCode();
      hash ^= deletedPackages_.GetHashCode();
      if (AssetsInUse != false) hash ^= AssetsInUse.GetHashCode();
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
      // Tag 8 is field 1 with the varint wire type. An Invalid status is left out, since a reader
      // already gets Invalid by default.
      if (Status != global::Content.V1Beta2.DeletePackagesResponse.Types.Status.Invalid) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Status);
      }
      // Writes nothing for an empty list; otherwise it writes one tag-18 record per entry, in list
      // order.
      deletedPackages_.WriteTo(ref output, _repeated_deletedPackages_codec);
      if (AssetsInUse != false) {
        // Tag 24 is field 3 as a varint. Only true is written, because false is the default.
        output.WriteRawTag(24);
        output.WriteBool(AssetsInUse);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Status != global::Content.V1Beta2.DeletePackagesResponse.Types.Status.Invalid) {
        // This is one byte for tag 8 plus the varint length of the value. For PermissionDenied (2)
        // that gives 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      size += deletedPackages_.CalculateSize(_repeated_deletedPackages_codec);
      if (AssetsInUse != false) {
        // One tag byte plus one byte for the encoded true.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(DeletePackagesResponse other) {
      if (other == null) {
        return;
      }
      // Scalars are copied only when the other message holds a non-default value, so a merge
      // cannot reset Status to Invalid or AssetsInUse to false.
      if (other.Status != global::Content.V1Beta2.DeletePackagesResponse.Types.Status.Invalid) {
        Status = other.Status;
      }
      // Entries are appended, not replaced: merging ["a"] with ["b"] gives ["a", "b"], and
      // duplicates are kept.
      deletedPackages_.Add(other.deletedPackages_);
      if (other.AssetsInUse != false) {
        AssetsInUse = other.AssetsInUse;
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
      // ReadTag returns 0 at the end of input, which ends the loop. Each field is handled as it
      // arrives, so a status tag that appears twice leaves the last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags are stored with their data instead of being dropped, so
            // InternalWriteTo can write them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // The raw integer is cast directly, so a number other than 0, 1 or 2 is kept as an
            // unnamed Status value.
            Status = (global::Content.V1Beta2.DeletePackagesResponse.Types.Status) input.ReadEnum();
            break;
          }
          case 18: {
            deletedPackages_.AddEntriesFrom(ref input, _repeated_deletedPackages_codec);
            break;
          }
          case 24: {
            AssetsInUse = input.ReadBool();
            break;
          }
        }
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "Generated code.")]
    public static class Types {
      /// <summary>
      /// Invalid is 0 and so is the default that is never serialized. The OriginalName attributes
      /// hold the proto names that JSON formatting uses.
      /// </summary>
      public enum Status {
        [pbr::OriginalName("STATUS_INVALID")] Invalid = 0,
        [pbr::OriginalName("STATUS_OK")] Ok = 1,
        [pbr::OriginalName("STATUS_PERMISSION_DENIED")] PermissionDenied = 2,
      }

    }
  }
  #endregion
}

#endregion Designer generated code
