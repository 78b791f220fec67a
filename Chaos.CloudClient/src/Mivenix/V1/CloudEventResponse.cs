/*
 * Holds one protobuf message whose payload is a oneof carrying at most one of eleven response
 * messages, tracked together by data_ and dataCase_. Each typed property reads data_ only when
 * dataCase_ names its case and sets both fields at once, so setting one member displaces whichever
 * member was active before. Output runs WriteTo, then InternalWriteTo, which writes the active
 * member under its field tag and then any unknown fields; CalculateSize must count exactly those
 * bytes. Input runs MergeFrom(CodedInputStream), then InternalMergeFrom, which loops over tags,
 * merges repeats of the active member and keeps unrecognized tags in _unknownFields so they are
 * written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Mivenix.V1 {

  #region Messages
    /// <summary>
    /// The debugger shows the result of ToString, which is the JSON diagnostic string built by
    /// JsonFormatter, so the active oneof member is visible without expanding fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class CloudEventResponse : pb::IMessage<CloudEventResponse>
        , pb::IBufferMessage
    {
      /// <summary>
      /// One shared parser whose factory builds an empty instance (DataCase None) that parsing then
      /// fills through MergeFrom.
      /// </summary>
      private static readonly pb::MessageParser<CloudEventResponse> _parser = new pb::MessageParser<CloudEventResponse>(() => new CloudEventResponse());
      /// <summary>
      /// Stays null until a tag with no matching case is read or merged in; InternalWriteTo and
      /// CalculateSize both skip it while null, and Equals and GetHashCode include it.
      /// </summary>
      private pb::UnknownFieldSet _unknownFields;
  
      /// <summary>
      /// Static entry point for parsing bytes or streams into new instances through the factory
      /// above.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pb::MessageParser<CloudEventResponse> Parser { get { return _parser; } }
  
      /// <summary>
      /// Reflection metadata for this message, looked up by position in the message list of
      /// ApiReflection.Descriptor on each access.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public static pbr::MessageDescriptor Descriptor {
        get { return global::Mivenix.V1.ApiReflection.Descriptor.MessageTypes[15]; }
      }
  
      /// <summary>
      /// Explicit interface member so code holding only an IMessage reaches the same static
      /// descriptor.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
      }
  
      /// <summary>
      /// Starts with no oneof member set and no unknown fields, because data_ and _unknownFields
      /// default to null and dataCase_ to None.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudEventResponse() {
      }
  
      /// <summary>
      /// Deep copy: only the active oneof member is cloned, and the setter it goes through restores
      /// the matching case on the copy.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudEventResponse(CloudEventResponse other) : this() {
        // When other has no active member (None), no branch runs and the copy keeps its empty
        // oneof from the constructor.
        switch (other.DataCase) {
          case DataOneofCase.StartExportResponse:
            StartExportResponse = other.StartExportResponse.Clone();
            break;
          case DataOneofCase.StopExportResponse:
            StopExportResponse = other.StopExportResponse.Clone();
            break;
          case DataOneofCase.CloseSessionResponse:
            CloseSessionResponse = other.CloseSessionResponse.Clone();
            break;
          case DataOneofCase.CcloudExitResponse:
            CcloudExitResponse = other.CcloudExitResponse.Clone();
            break;
          case DataOneofCase.GeneratePreviewResponse:
            GeneratePreviewResponse = other.GeneratePreviewResponse.Clone();
            break;
          case DataOneofCase.RunSceneDiagnosticsResponse:
            RunSceneDiagnosticsResponse = other.RunSceneDiagnosticsResponse.Clone();
            break;
          case DataOneofCase.StartOverResponse:
            StartOverResponse = other.StartOverResponse.Clone();
            break;
          case DataOneofCase.StopResponse:
            StopResponse = other.StopResponse.Clone();
            break;
          case DataOneofCase.WarningContinueResponse:
            WarningContinueResponse = other.WarningContinueResponse.Clone();
            break;
          case DataOneofCase.UploadStarted:
            UploadStarted = other.UploadStarted.Clone();
            break;
          case DataOneofCase.UploadFinished:
            UploadFinished = other.UploadFinished.Clone();
            break;
        }
  
        // Unknown fields are cloned too, so the copy re-serializes the same unrecognized bytes as
        // the source.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      }
  
      /// <summary>
      /// Returns an independent copy built by the copy constructor, so later changes to either
      /// message do not reach the other's oneof member.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public CloudEventResponse Clone() {
        return new CloudEventResponse(this);
      }
  
      /// <summary>Field number for the "start_export_response" field.</summary>
      public const int StartExportResponseFieldNumber = 1;
      /// <summary>
      /// Field 1 of the oneof; the getter yields null unless this member is active, so reading it
      /// never throws when another member is set.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.StartExportResponse StartExportResponse {
        get { return dataCase_ == DataOneofCase.StartExportResponse ? (global::Mivenix.V1.StartExportResponse) data_ : null; }
        // Setting a value makes this member active and replaces data_; setting null clears data_
        // and resets the case to None even when another member was active.
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StartExportResponse;
        }
      }
  
      /// <summary>Field number for the "stop_export_response" field.</summary>
      public const int StopExportResponseFieldNumber = 2;
      /// <summary>
      /// Field 2 of the oneof; it still takes part in copy, equality, hashing, writing and parsing
      /// like every other member.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      [global::System.Obsolete]
      public global::Mivenix.V1.StopExportResponse StopExportResponse {
        get { return dataCase_ == DataOneofCase.StopExportResponse ? (global::Mivenix.V1.StopExportResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StopExportResponse;
        }
      }
  
      /// <summary>Field number for the "close_session_response" field.</summary>
      public const int CloseSessionResponseFieldNumber = 3;
      /// <summary>
      /// Field 3; the getter returns null unless CloseSessionResponse is the active case, and the
      /// setter follows the same null rule as the others.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.CloseSessionResponse CloseSessionResponse {
        get { return dataCase_ == DataOneofCase.CloseSessionResponse ? (global::Mivenix.V1.CloseSessionResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CloseSessionResponse;
        }
      }
  
      /// <summary>Field number for the "ccloud_exit_response" field.</summary>
      public const int CcloudExitResponseFieldNumber = 4;
      /// <summary>
      /// Field 4; the getter casts data_ only after checking the case, which keeps the cast from
      /// failing.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.CcloudExitResponse CcloudExitResponse {
        get { return dataCase_ == DataOneofCase.CcloudExitResponse ? (global::Mivenix.V1.CcloudExitResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.CcloudExitResponse;
        }
      }
  
      /// <summary>Field number for the "generate_preview_response" field.</summary>
      public const int GeneratePreviewResponseFieldNumber = 5;
      /// <summary>
      /// Field 5; a non-null assignment switches the oneof to GeneratePreviewResponse and drops any
      /// previous member.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.GeneratePreviewResponse GeneratePreviewResponse {
        get { return dataCase_ == DataOneofCase.GeneratePreviewResponse ? (global::Mivenix.V1.GeneratePreviewResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.GeneratePreviewResponse;
        }
      }
  
      /// <summary>Field number for the "run_scene_diagnostics_response" field.</summary>
      public const int RunSceneDiagnosticsResponseFieldNumber = 6;
      /// <summary>
      /// Field 6; the getter returns null unless RunSceneDiagnosticsResponse is active.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.RunSceneDiagnosticsResponse RunSceneDiagnosticsResponse {
        get { return dataCase_ == DataOneofCase.RunSceneDiagnosticsResponse ? (global::Mivenix.V1.RunSceneDiagnosticsResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.RunSceneDiagnosticsResponse;
        }
      }
  
      /// <summary>Field number for the "start_over_response" field.</summary>
      public const int StartOverResponseFieldNumber = 7;
      /// <summary>
      /// Field 7; assigning null here clears whichever member is currently active, not just this
      /// one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.StartOverResponse StartOverResponse {
        get { return dataCase_ == DataOneofCase.StartOverResponse ? (global::Mivenix.V1.StartOverResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StartOverResponse;
        }
      }
  
      /// <summary>Field number for the "stop_response" field.</summary>
      public const int StopResponseFieldNumber = 8;
      /// <summary>
      /// Field 8; the getter returns null unless StopResponse is the active case.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.StopResponse StopResponse {
        get { return dataCase_ == DataOneofCase.StopResponse ? (global::Mivenix.V1.StopResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.StopResponse;
        }
      }
  
      /// <summary>Field number for the "warning_continue_response" field.</summary>
      public const int WarningContinueResponseFieldNumber = 9;
      /// <summary>
      /// Field 9; the getter returns null unless WarningContinueResponse is active.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.WarningContinueResponse WarningContinueResponse {
        get { return dataCase_ == DataOneofCase.WarningContinueResponse ? (global::Mivenix.V1.WarningContinueResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.WarningContinueResponse;
        }
      }
  
      /// <summary>Field number for the "upload_started" field.</summary>
      public const int UploadStartedFieldNumber = 10;
      /// <summary>
      /// Field 10; the property name differs from its type name UploadStartedResponse, and the case
      /// name follows the property.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.UploadStartedResponse UploadStarted {
        get { return dataCase_ == DataOneofCase.UploadStarted ? (global::Mivenix.V1.UploadStartedResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UploadStarted;
        }
      }
  
      /// <summary>Field number for the "upload_finished" field.</summary>
      public const int UploadFinishedFieldNumber = 11;
      /// <summary>
      /// Field 11, the highest number in the oneof; its tag 90 still fits in one varint byte, which
      /// CalculateSize relies on.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public global::Mivenix.V1.UploadFinishedResponse UploadFinished {
        get { return dataCase_ == DataOneofCase.UploadFinished ? (global::Mivenix.V1.UploadFinishedResponse) data_ : null; }
        set {
          data_ = value;
          dataCase_ = value == null ? DataOneofCase.None : DataOneofCase.UploadFinished;
        }
      }
  
      /// <summary>
      /// Single shared slot for whichever member is active, typed as object; its runtime type
      /// always matches dataCase_ because only the setters and ClearData write both fields.
      /// </summary>
      private object data_;
      /// <summary>Enum of possible cases for the "data" oneof.</summary>
      public enum DataOneofCase {
        /// <summary>
        /// Each case value equals the field number of its member, and None (0) means no member is
        /// set.
        /// </summary>
        None = 0,
        StartExportResponse = 1,
        StopExportResponse = 2,
        CloseSessionResponse = 3,
        CcloudExitResponse = 4,
        GeneratePreviewResponse = 5,
        RunSceneDiagnosticsResponse = 6,
        StartOverResponse = 7,
        StopResponse = 8,
        WarningContinueResponse = 9,
        UploadStarted = 10,
        UploadFinished = 11,
      }
      /// <summary>
      /// Defaults to None; read by every property getter and by all the branches in copying,
      /// hashing, writing, sizing and parsing.
      /// </summary>
      private DataOneofCase dataCase_;
      /// <summary>
      /// Reports which member is active; callers switch on it instead of null-checking eleven
      /// properties.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public DataOneofCase DataCase {
        get { return dataCase_; }
      }
  
      /// <summary>
      /// Resets the oneof to empty; unknown fields are left in place.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void ClearData() {
        dataCase_ = DataOneofCase.None;
        data_ = null;
      }
  
      /// <summary>
      /// Uses a type-checked cast, so any argument that is not a CloudEventResponse arrives as null
      /// and compares unequal.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override bool Equals(object other) {
        return Equals(other as CloudEventResponse);
      }
  
      /// <summary>
      /// Compares member by member: each getter returns null unless its case is active, so
      /// object.Equals sees null against null for inactive members and reaches the members' own
      /// Equals only for an active one.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public bool Equals(CloudEventResponse other) {
        if (ReferenceEquals(other, null)) {
          return false;
        }
        // Same instance short-circuits to true before any member comparisons run.
        if (ReferenceEquals(other, this)) {
          return true;
        }
        if (!object.Equals(StartExportResponse, other.StartExportResponse)) return false;
        if (!object.Equals(StopExportResponse, other.StopExportResponse)) return false;
        if (!object.Equals(CloseSessionResponse, other.CloseSessionResponse)) return false;
        if (!object.Equals(CcloudExitResponse, other.CcloudExitResponse)) return false;
        if (!object.Equals(GeneratePreviewResponse, other.GeneratePreviewResponse)) return false;
        if (!object.Equals(RunSceneDiagnosticsResponse, other.RunSceneDiagnosticsResponse)) return false;
        if (!object.Equals(StartOverResponse, other.StartOverResponse)) return false;
        if (!object.Equals(StopResponse, other.StopResponse)) return false;
        if (!object.Equals(WarningContinueResponse, other.WarningContinueResponse)) return false;
        if (!object.Equals(UploadStarted, other.UploadStarted)) return false;
        if (!object.Equals(UploadFinished, other.UploadFinished)) return false;
        // Checked after the members so two messages that both hold nothing still have to agree on
        // the case; unknown fields are compared last.
        if (DataCase != other.DataCase) return false;
        return Equals(_unknownFields, other._unknownFields);
      }
  
      /// <summary>
      /// Starts at 1 and XORs in only the active member's hash, so it stays consistent with Equals,
      /// which ignores inactive members.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override int GetHashCode() {
        int hash = 1;
        if (dataCase_ == DataOneofCase.StartExportResponse) hash ^= StartExportResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.StopExportResponse) hash ^= StopExportResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.CloseSessionResponse) hash ^= CloseSessionResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.CcloudExitResponse) hash ^= CcloudExitResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.GeneratePreviewResponse) hash ^= GeneratePreviewResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.RunSceneDiagnosticsResponse) hash ^= RunSceneDiagnosticsResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.StartOverResponse) hash ^= StartOverResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.StopResponse) hash ^= StopResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.WarningContinueResponse) hash ^= WarningContinueResponse.GetHashCode();
        if (dataCase_ == DataOneofCase.UploadStarted) hash ^= UploadStarted.GetHashCode();
        if (dataCase_ == DataOneofCase.UploadFinished) hash ^= UploadFinished.GetHashCode();
        // Mixing in the case number separates an empty message (1 XOR 0 leaves 1) from the same
        // hash arriving with a different active case.
        hash ^= (int) dataCase_;
        if (_unknownFields != null) {
          hash ^= _unknownFields.GetHashCode();
        }
        return hash;
      }
  
      /// <summary>
      /// JSON text meant for logs and debugging; it is not used for the wire form.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public override string ToString() {
        return pb::JsonFormatter.ToDiagnosticString(this);
      }
  
      /// <summary>
      /// Hands off to the buffer-based writer, which ends up calling InternalWriteTo on this
      /// message.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void WriteTo(pb::CodedOutputStream output) {
        output.WriteRawMessage(this);
      }
  
      /// <summary>
      /// Writes at most one member, because dataCase_ can match only one branch, and then appends
      /// any preserved unknown fields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Each tag is the field number shifted left 3 bits OR wire type 2 (length-delimited):
        // field 1 gives 8|2 = 10, and field 11 gives 88|2 = 90.
        if (dataCase_ == DataOneofCase.StartExportResponse) {
          output.WriteRawTag(10);
          // WriteMessage emits the nested message's length prefix and then its bytes.
          output.WriteMessage(StartExportResponse);
        }
        if (dataCase_ == DataOneofCase.StopExportResponse) {
          output.WriteRawTag(18);
          output.WriteMessage(StopExportResponse);
        }
        if (dataCase_ == DataOneofCase.CloseSessionResponse) {
          output.WriteRawTag(26);
          output.WriteMessage(CloseSessionResponse);
        }
        if (dataCase_ == DataOneofCase.CcloudExitResponse) {
          output.WriteRawTag(34);
          output.WriteMessage(CcloudExitResponse);
        }
        if (dataCase_ == DataOneofCase.GeneratePreviewResponse) {
          output.WriteRawTag(42);
          output.WriteMessage(GeneratePreviewResponse);
        }
        if (dataCase_ == DataOneofCase.RunSceneDiagnosticsResponse) {
          output.WriteRawTag(50);
          output.WriteMessage(RunSceneDiagnosticsResponse);
        }
        if (dataCase_ == DataOneofCase.StartOverResponse) {
          output.WriteRawTag(58);
          output.WriteMessage(StartOverResponse);
        }
        if (dataCase_ == DataOneofCase.StopResponse) {
          output.WriteRawTag(66);
          output.WriteMessage(StopResponse);
        }
        if (dataCase_ == DataOneofCase.WarningContinueResponse) {
          output.WriteRawTag(74);
          output.WriteMessage(WarningContinueResponse);
        }
        if (dataCase_ == DataOneofCase.UploadStarted) {
          output.WriteRawTag(82);
          output.WriteMessage(UploadStarted);
        }
        if (dataCase_ == DataOneofCase.UploadFinished) {
          output.WriteRawTag(90);
          output.WriteMessage(UploadFinished);
        }
        // Unrecognized fields read earlier are re-emitted after the known member, so passing data
        // through this type keeps fields it does not know.
        if (_unknownFields != null) {
          _unknownFields.WriteTo(ref output);
        }
      }
  
      /// <summary>
      /// Must return exactly the byte count InternalWriteTo produces; the writer reserves space
      /// from it, so any branch added to one method has to be added to the other.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public int CalculateSize() {
        int size = 0;
        // The 1 is the tag byte: every tag from 10 to 90 is below 128 and fits in one varint byte,
        // and ComputeMessageSize adds the length prefix plus the nested size.
        if (dataCase_ == DataOneofCase.StartExportResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartExportResponse);
        }
        if (dataCase_ == DataOneofCase.StopExportResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(StopExportResponse);
        }
        if (dataCase_ == DataOneofCase.CloseSessionResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(CloseSessionResponse);
        }
        if (dataCase_ == DataOneofCase.CcloudExitResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(CcloudExitResponse);
        }
        if (dataCase_ == DataOneofCase.GeneratePreviewResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeneratePreviewResponse);
        }
        if (dataCase_ == DataOneofCase.RunSceneDiagnosticsResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(RunSceneDiagnosticsResponse);
        }
        if (dataCase_ == DataOneofCase.StartOverResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartOverResponse);
        }
        if (dataCase_ == DataOneofCase.StopResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(StopResponse);
        }
        if (dataCase_ == DataOneofCase.WarningContinueResponse) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(WarningContinueResponse);
        }
        if (dataCase_ == DataOneofCase.UploadStarted) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadStarted);
        }
        if (dataCase_ == DataOneofCase.UploadFinished) {
          size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadFinished);
        }
        // Unknown fields count their own tags and payloads, matching the bytes they write.
        if (_unknownFields != null) {
          size += _unknownFields.CalculateSize();
        }
        return size;
      }
  
      /// <summary>
      /// Merge semantics: a null argument changes nothing, and when other has no active member
      /// (None) the oneof stays as it is and only unknown fields merge.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(CloudEventResponse other) {
        if (other == null) {
          return;
        }
        // If other's case matches ours, its fields merge into our existing member; otherwise the
        // getter returns null, a new instance is created, and the setter switches our case,
        // dropping the previous member.
        switch (other.DataCase) {
          case DataOneofCase.StartExportResponse:
            // Example: we hold StopResponse and other holds StartExportResponse, so this getter is
            // null, a new StartExportResponse replaces data_, and DataCase becomes
            // StartExportResponse.
            if (StartExportResponse == null) {
              StartExportResponse = new global::Mivenix.V1.StartExportResponse();
            }
            StartExportResponse.MergeFrom(other.StartExportResponse);
            break;
          case DataOneofCase.StopExportResponse:
            if (StopExportResponse == null) {
              StopExportResponse = new global::Mivenix.V1.StopExportResponse();
            }
            StopExportResponse.MergeFrom(other.StopExportResponse);
            break;
          case DataOneofCase.CloseSessionResponse:
            if (CloseSessionResponse == null) {
              CloseSessionResponse = new global::Mivenix.V1.CloseSessionResponse();
            }
            CloseSessionResponse.MergeFrom(other.CloseSessionResponse);
            break;
          case DataOneofCase.CcloudExitResponse:
            if (CcloudExitResponse == null) {
              CcloudExitResponse = new global::Mivenix.V1.CcloudExitResponse();
            }
            CcloudExitResponse.MergeFrom(other.CcloudExitResponse);
            break;
          case DataOneofCase.GeneratePreviewResponse:
            if (GeneratePreviewResponse == null) {
              GeneratePreviewResponse = new global::Mivenix.V1.GeneratePreviewResponse();
            }
            GeneratePreviewResponse.MergeFrom(other.GeneratePreviewResponse);
            break;
          case DataOneofCase.RunSceneDiagnosticsResponse:
            if (RunSceneDiagnosticsResponse == null) {
              RunSceneDiagnosticsResponse = new global::Mivenix.V1.RunSceneDiagnosticsResponse();
            }
            RunSceneDiagnosticsResponse.MergeFrom(other.RunSceneDiagnosticsResponse);
            break;
          case DataOneofCase.StartOverResponse:
            if (StartOverResponse == null) {
              StartOverResponse = new global::Mivenix.V1.StartOverResponse();
            }
            StartOverResponse.MergeFrom(other.StartOverResponse);
            break;
          case DataOneofCase.StopResponse:
            if (StopResponse == null) {
              StopResponse = new global::Mivenix.V1.StopResponse();
            }
            StopResponse.MergeFrom(other.StopResponse);
            break;
          case DataOneofCase.WarningContinueResponse:
            if (WarningContinueResponse == null) {
              WarningContinueResponse = new global::Mivenix.V1.WarningContinueResponse();
            }
            WarningContinueResponse.MergeFrom(other.WarningContinueResponse);
            break;
          case DataOneofCase.UploadStarted:
            if (UploadStarted == null) {
              UploadStarted = new global::Mivenix.V1.UploadStartedResponse();
            }
            UploadStarted.MergeFrom(other.UploadStarted);
            break;
          case DataOneofCase.UploadFinished:
            if (UploadFinished == null) {
              UploadFinished = new global::Mivenix.V1.UploadFinishedResponse();
            }
            UploadFinished.MergeFrom(other.UploadFinished);
            break;
        }
  
        // Returns a set combining both sides, and may allocate one when only other has unknown
        // fields.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
      }
  
      /// <summary>
      /// Reads from the stream into this instance through InternalMergeFrom, merging with the
      /// current contents instead of replacing them.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      public void MergeFrom(pb::CodedInputStream input) {
        input.ReadRawMessage(this);
      }
  
      /// <summary>
      /// Reads tags until ReadTag returns 0 at the end of input; each known tag parses one member,
      /// and any other tag goes into _unknownFields.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
      [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
      void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
            default:
              // Unrecognized tags, including known field numbers sent with an unexpected wire
              // type, are kept as raw data for later output and are not treated as errors.
              _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
              break;
            // Parsing into a fresh builder that first copies the current member when the same case
            // is active makes repeated occurrences of a field merge, while a different field
            // replaces the member.
            case 10: {
              global::Mivenix.V1.StartExportResponse subBuilder = new global::Mivenix.V1.StartExportResponse();
              if (dataCase_ == DataOneofCase.StartExportResponse) {
                subBuilder.MergeFrom(StartExportResponse);
              }
              input.ReadMessage(subBuilder);
              // Assigning through the setter is what moves dataCase_; for input carrying tag 10
              // and then tag 18, the message ends holding only StopExportResponse.
              StartExportResponse = subBuilder;
              break;
            }
            // Field 2: tag (2<<3)|2 = 18.
            case 18: {
              global::Mivenix.V1.StopExportResponse subBuilder = new global::Mivenix.V1.StopExportResponse();
              if (dataCase_ == DataOneofCase.StopExportResponse) {
                subBuilder.MergeFrom(StopExportResponse);
              }
              input.ReadMessage(subBuilder);
              StopExportResponse = subBuilder;
              break;
            }
            // Field 3: tag 26; the same merge-or-replace handling as tag 10.
            case 26: {
              global::Mivenix.V1.CloseSessionResponse subBuilder = new global::Mivenix.V1.CloseSessionResponse();
              if (dataCase_ == DataOneofCase.CloseSessionResponse) {
                subBuilder.MergeFrom(CloseSessionResponse);
              }
              input.ReadMessage(subBuilder);
              CloseSessionResponse = subBuilder;
              break;
            }
            // Field 4: tag 34.
            case 34: {
              global::Mivenix.V1.CcloudExitResponse subBuilder = new global::Mivenix.V1.CcloudExitResponse();
              if (dataCase_ == DataOneofCase.CcloudExitResponse) {
                subBuilder.MergeFrom(CcloudExitResponse);
              }
              input.ReadMessage(subBuilder);
              CcloudExitResponse = subBuilder;
              break;
            }
            // Field 5: tag 42.
            case 42: {
              global::Mivenix.V1.GeneratePreviewResponse subBuilder = new global::Mivenix.V1.GeneratePreviewResponse();
              if (dataCase_ == DataOneofCase.GeneratePreviewResponse) {
                subBuilder.MergeFrom(GeneratePreviewResponse);
              }
              input.ReadMessage(subBuilder);
              GeneratePreviewResponse = subBuilder;
              break;
            }
            // Field 6: tag 50.
            case 50: {
              global::Mivenix.V1.RunSceneDiagnosticsResponse subBuilder = new global::Mivenix.V1.RunSceneDiagnosticsResponse();
              if (dataCase_ == DataOneofCase.RunSceneDiagnosticsResponse) {
                subBuilder.MergeFrom(RunSceneDiagnosticsResponse);
              }
              input.ReadMessage(subBuilder);
              RunSceneDiagnosticsResponse = subBuilder;
              break;
            }
            // Field 7: tag 58.
            case 58: {
              global::Mivenix.V1.StartOverResponse subBuilder = new global::Mivenix.V1.StartOverResponse();
              if (dataCase_ == DataOneofCase.StartOverResponse) {
                subBuilder.MergeFrom(StartOverResponse);
              }
              input.ReadMessage(subBuilder);
              StartOverResponse = subBuilder;
              break;
            }
            // Field 8: tag 66.
            case 66: {
              global::Mivenix.V1.StopResponse subBuilder = new global::Mivenix.V1.StopResponse();
              if (dataCase_ == DataOneofCase.StopResponse) {
                subBuilder.MergeFrom(StopResponse);
              }
              input.ReadMessage(subBuilder);
              StopResponse = subBuilder;
              break;
            }
            // Field 9: tag 74.
            case 74: {
              global::Mivenix.V1.WarningContinueResponse subBuilder = new global::Mivenix.V1.WarningContinueResponse();
              if (dataCase_ == DataOneofCase.WarningContinueResponse) {
                subBuilder.MergeFrom(WarningContinueResponse);
              }
              input.ReadMessage(subBuilder);
              WarningContinueResponse = subBuilder;
              break;
            }
            // Field 10: tag 82, assigned through the UploadStarted property.
            case 82: {
              global::Mivenix.V1.UploadStartedResponse subBuilder = new global::Mivenix.V1.UploadStartedResponse();
              if (dataCase_ == DataOneofCase.UploadStarted) {
                subBuilder.MergeFrom(UploadStarted);
              }
              input.ReadMessage(subBuilder);
              UploadStarted = subBuilder;
              break;
            }
            // Field 11: tag 90, the last case; a second occurrence merges into the member read
            // from the first.
            case 90: {
              global::Mivenix.V1.UploadFinishedResponse subBuilder = new global::Mivenix.V1.UploadFinishedResponse();
              if (dataCase_ == DataOneofCase.UploadFinished) {
                subBuilder.MergeFrom(UploadFinished);
              }
              input.ReadMessage(subBuilder);
              UploadFinished = subBuilder;
              break;
            }
          }
        }
      }
  
    }

  #endregion

  }

#endregion Designer generated code
