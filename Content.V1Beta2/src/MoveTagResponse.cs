/*
 * Holds a tag-move reply with two values, an unsigned order and a refresh flag, as a protobuf
 * message that can be copied, compared, printed and read from or written to the binary wire
 * format. Writing goes from WriteTo into InternalWriteTo, and reading goes from
 * MergeFrom(CodedInputStream) into InternalMergeFrom. CalculateSize must count exactly the bytes
 * that InternalWriteTo emits. A field left at zero or false is skipped on write, so after a round
 * trip it cannot be told apart from an absent field. Tags the reader does not recognize are kept
 * in _unknownFields and written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981

#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
using st = global::System;
namespace Content.V1Beta2 {

  #region Messages

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class MoveTagResponse : pb::IMessage<MoveTagResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory builds an empty message that parsing then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<MoveTagResponse> _parser = new pb::MessageParser<MoveTagResponse>(() => new MoveTagResponse());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, which is why every method below
    /// checks it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<MoveTagResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // This is an index into the message types of the containing file descriptor, so it must
      // match this message's position there or reflection will describe the wrong type.
      get { return global::Content.V1Beta2.TagsApiReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MoveTagResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MoveTagResponse(MoveTagResponse other) : this() {
      // Both fields are value types, so plain assignment gives an independent copy; only the
      // unknown field set has to be cloned.
      tagOrder_ = other.tagOrder_;
      needsRefresh_ = other.needsRefresh_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public MoveTagResponse Clone() {
      return new MoveTagResponse(this);
    }

    /// <summary>Field number for the "tag_order" field.</summary>
    public const int TagOrderFieldNumber = 1;
    private uint tagOrder_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint TagOrder {
      get { return tagOrder_; }
      set {
        tagOrder_ = value;
      }
    }

    /// <summary>Field number for the "needs_refresh" field.</summary>
    public const int NeedsRefreshFieldNumber = 2;
    private bool needsRefresh_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool NeedsRefresh {
      get { return needsRefresh_; }
      set {
        needsRefresh_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as MoveTagResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(MoveTagResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Known fields compare by value and then the unknown fields are compared, so two messages
      // with equal known values but different preserved unknown data are unequal.
      if (TagOrder != other.TagOrder) return false;
      if (NeedsRefresh != other.NeedsRefresh) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Default values add nothing to the hash, matching the write path; for example, TagOrder 0
      // and NeedsRefresh false with no unknown fields hash to exactly 1.
      int hash = 1;
      if (TagOrder != 0) hash ^= TagOrder.GetHashCode();
      if (NeedsRefresh != false) hash ^= NeedsRefresh.GetHashCode();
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
      // Tag 8 is field number 1 shifted left three bits with varint wire type 0, and tag 16 is
      // field 2 built the same way; zero and false are the proto3 defaults and are left out.
      if (TagOrder != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(TagOrder);
      }
      if (NeedsRefresh != false) {
        output.WriteRawTag(16);
        output.WriteBool(NeedsRefresh);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (TagOrder != 0) {
        // Each present field costs one tag byte plus its varint; for TagOrder 300 that is 1 + 2
        // bytes, and NeedsRefresh true adds 1 + 1, giving 5 in total.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TagOrder);
      }
      if (NeedsRefresh != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(MoveTagResponse other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging a message whose TagOrder is 0 cannot clear a
      // TagOrder already set here.
      if (other.TagOrder != 0) {
        TagOrder = other.TagOrder;
      }
      if (other.NeedsRefresh != false) {
        NeedsRefresh = other.NeedsRefresh;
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
      // ReadTag returns 0 at the end of input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 8 or 16 is stored as unknown rather than rejected, including
            // field 1 or 2 sent with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // A repeated tag overwrites the earlier value, so the last occurrence in the input
            // wins.
            TagOrder = input.ReadUInt32();
            break;
          }
          case 16: {
            NeedsRefresh = input.ReadBool();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
