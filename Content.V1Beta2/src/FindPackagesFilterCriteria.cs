/*
 * A protocol buffers message carrying a filter: a tree of logical expressions over conditions,
 * three lists of status enums, and a set of boolean flags. Each of the three message classes (the
 * outer criteria, Expression and Condition) copies, compares, hashes, sizes, writes and parses
 * itself. Writing and parsing run through the IBufferMessage methods InternalWriteTo and
 * InternalMergeFrom, and the byte counts CalculateSize adds up mirror what InternalWriteTo emits,
 * so a change to one needs the same change to the other. Five flags track presence through a
 * single-member oneof, so an explicit false survives a round trip, while the plain flags are
 * dropped from the output when false.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  #region Messages
  /// <summary>
  /// Outer filter message. Plain fields keep private backing fields, the three status lists are
  /// created once and edited in place, and each optional flag keeps a boxed object slot plus a case
  /// enum that records whether it was set. Unrecognised input is kept in _unknownFields and written
  /// back out.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class FindPackagesFilterCriteria : pb::IMessage<FindPackagesFilterCriteria>
      , pb::IBufferMessage {
    /// <summary>
    /// One shared parser for the type; its factory yields an empty instance that parsing then fills
    /// through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<FindPackagesFilterCriteria> _parser = new pb::MessageParser<FindPackagesFilterCriteria>(() => new FindPackagesFilterCriteria());
    /// <summary>
    /// Fields read from input whose tags no case in InternalMergeFrom handles; null until the first
    /// such field arrives. Equals compares it, GetHashCode and CalculateSize include it, and
    /// InternalWriteTo writes it last, so unknown data survives a parse followed by a write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FindPackagesFilterCriteria> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 picks the first top-level message type in the PackageTypesReflection file
      // descriptor, so it has to match this message's position there.
      get { return global::Content.V1Beta2.PackageTypesReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindPackagesFilterCriteria() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindPackagesFilterCriteria(FindPackagesFilterCriteria other) : this() {
      expression_ = other.expression_ != null ? other.expression_.Clone() : null;
      revisionsStatuses_ = other.revisionsStatuses_.Clone();
      visibilityStatuses_ = other.visibilityStatuses_.Clone();
      availabilityStatuses_ = other.availabilityStatuses_.Clone();
      liked_ = other.liked_;
      // Assigning through the Paid setter also sets the case, so the copy reports HasPaid exactly
      // when the source does.
      switch (other.OptionalPaidCase) {
        case OptionalPaidOneofCase.Paid:
          Paid = other.Paid;
          break;
      }

      purchased_ = other.purchased_;
      forUpdate_ = other.forUpdate_;
      switch (other.OptionalHasProductUrlCase) {
        case OptionalHasProductUrlOneofCase.HasProductUrl:
          HasProductUrl = other.HasProductUrl;
          break;
      }

      switch (other.OptionalCustomCase) {
        case OptionalCustomOneofCase.Custom:
          Custom = other.Custom;
          break;
      }

      switch (other.OptionalPrimaryCase) {
        case OptionalPrimaryOneofCase.Primary:
          Primary = other.Primary;
          break;
      }

      switch (other.OptionalContainsVariantsCase) {
        case OptionalContainsVariantsOneofCase.ContainsVariants:
          ContainsVariants = other.ContainsVariants;
          break;
      }

      // Unknown fields get their own copy through UnknownFieldSet.Clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FindPackagesFilterCriteria Clone() {
      // Delegates to the copy constructor, so the copy rules described there apply.
      return new FindPackagesFilterCriteria(this);
    }

    /// <summary>Field number for the "expression" field.</summary>
    public const int ExpressionFieldNumber = 1;
    /// <summary>
    /// Root of the expression tree. Null means no expression was given, and InternalWriteTo,
    /// CalculateSize and GetHashCode then skip field 1 entirely.
    /// </summary>
    private global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression expression_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression Expression {
      get { return expression_; }
      set {
        // No null check here, unlike the string members of Condition: assigning null removes the
        // expression.
        expression_ = value;
      }
    }

    /// <summary>Field number for the "revisions_statuses" field.</summary>
    public const int RevisionsStatusesFieldNumber = 2;

    /// <summary>
    /// Wire tag 18 is field 2 with wire type 2 ((2 &lt;&lt; 3) | 2 = 18), so the list is written
    /// packed as one length-delimited run of varints. The lambdas convert each status between the
    /// enum and its int value.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.Revision.Types.RevisionStatus> _repeated_revisionsStatuses_codec
        = pb::FieldCodec.ForEnum(18, x => (int) x, x => (global::Content.V1Beta2.Revision.Types.RevisionStatus) x);
    /// <summary>
    /// Readonly and created once: callers change the list in place through RevisionsStatuses, which
    /// has no setter.
    /// </summary>
    private readonly pbc::RepeatedField<global::Content.V1Beta2.Revision.Types.RevisionStatus> revisionsStatuses_ = new pbc::RepeatedField<global::Content.V1Beta2.Revision.Types.RevisionStatus>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.Revision.Types.RevisionStatus> RevisionsStatuses {
      get { return revisionsStatuses_; }
    }

    /// <summary>Field number for the "visibility_statuses" field.</summary>
    public const int VisibilityStatusesFieldNumber = 3;

    /// <summary>
    /// Tag 26 is field 3 with wire type 2 ((3 &lt;&lt; 3) | 2), so visibility statuses are written
    /// packed as well.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.Package.Types.PackageVisibilityStatus> _repeated_visibilityStatuses_codec
        = pb::FieldCodec.ForEnum(26, x => (int) x, x => (global::Content.V1Beta2.Package.Types.PackageVisibilityStatus) x);
    private readonly pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageVisibilityStatus> visibilityStatuses_ = new pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageVisibilityStatus>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageVisibilityStatus> VisibilityStatuses {
      get { return visibilityStatuses_; }
    }

    /// <summary>Field number for the "availability_statuses" field.</summary>
    public const int AvailabilityStatusesFieldNumber = 4;

    /// <summary>
    /// Tag 34 is field 4 with wire type 2 ((4 &lt;&lt; 3) | 2), again written packed.
    /// </summary>
    private static readonly pb::FieldCodec<global::Content.V1Beta2.Package.Types.PackageAvailabilityStatus> _repeated_availabilityStatuses_codec
        = pb::FieldCodec.ForEnum(34, x => (int) x, x => (global::Content.V1Beta2.Package.Types.PackageAvailabilityStatus) x);
    private readonly pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageAvailabilityStatus> availabilityStatuses_ = new pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageAvailabilityStatus>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Content.V1Beta2.Package.Types.PackageAvailabilityStatus> AvailabilityStatuses {
      get { return availabilityStatuses_; }
    }

    /// <summary>Field number for the "liked" field.</summary>
    public const int LikedFieldNumber = 5;
    /// <summary>
    /// Plain flag with no presence tracking. False is the default, it is never written, and on
    /// merge it does not override a true already held.
    /// </summary>
    private bool liked_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Liked {
      get { return liked_; }
      set {
        liked_ = value;
      }
    }

    /// <summary>Field number for the "paid" field.</summary>
    public const int PaidFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Paid {
      // Unboxes only when the case says Paid and otherwise returns false. An unset flag and a flag
      // set to false therefore read the same here, and only HasPaid tells them apart.
      get { return HasPaid ? (bool) optionalPaid_ : false; }
      set {
        // Any assignment, false included, boxes the value and marks the case as Paid, which makes
        // HasPaid true and causes the field to be written.
        optionalPaid_ = value;
        optionalPaidCase_ = OptionalPaidOneofCase.Paid;
      }
    }
    /// <summary>Gets whether the "paid" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasPaid {
      // Presence comes from the case enum alone, never from the stored value.
      get { return optionalPaidCase_ == OptionalPaidOneofCase.Paid; }
    }
    /// <summary>Clears the value of the "paid" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearPaid() {
      // Clears the slot only when it currently holds this field, through ClearOptionalPaid.
      if (HasPaid) {
        ClearOptionalPaid();
      }
    }

    /// <summary>Field number for the "purchased" field.</summary>
    public const int PurchasedFieldNumber = 7;
    /// <summary>
    /// Plain flag like liked_: written only when true, and merged only when the other side holds
    /// true.
    /// </summary>
    private bool purchased_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Purchased {
      get { return purchased_; }
      set {
        purchased_ = value;
      }
    }

    /// <summary>Field number for the "for_update" field.</summary>
    public const int ForUpdateFieldNumber = 8;
    /// <summary>
    /// Plain flag handled the same way as liked_ and purchased_.
    /// </summary>
    private bool forUpdate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ForUpdate {
      get { return forUpdate_; }
      set {
        forUpdate_ = value;
      }
    }

    /// <summary>Field number for the "has_product_url" field.</summary>
    public const int HasProductUrlFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasProductUrl {
      // HasProductUrl is the flag's value, while HasHasProductUrl reports whether the flag is
      // present. Unset reads false.
      get { return HasHasProductUrl ? (bool) optionalHasProductUrl_ : false; }
      set {
        // Setting false still sets the case, so an explicit false is written as tag 72 followed by
        // a 0 byte.
        optionalHasProductUrl_ = value;
        optionalHasProductUrlCase_ = OptionalHasProductUrlOneofCase.HasProductUrl;
      }
    }
    /// <summary>Gets whether the "has_product_url" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasHasProductUrl {
      // True only after the setter runs or a tag 72 is parsed; ClearHasProductUrl resets it.
      get { return optionalHasProductUrlCase_ == OptionalHasProductUrlOneofCase.HasProductUrl; }
    }
    /// <summary>Clears the value of the "has_product_url" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearHasProductUrl() {
      if (HasHasProductUrl) {
        ClearOptionalHasProductUrl();
      }
    }

    /// <summary>Field number for the "custom" field.</summary>
    public const int CustomFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Custom {
      // Same pattern as Paid: false when unset, with HasCustom separating unset from an explicit
      // false.
      get { return HasCustom ? (bool) optionalCustom_ : false; }
      set {
        optionalCustom_ = value;
        optionalCustomCase_ = OptionalCustomOneofCase.Custom;
      }
    }
    /// <summary>Gets whether the "custom" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasCustom {
      get { return optionalCustomCase_ == OptionalCustomOneofCase.Custom; }
    }
    /// <summary>Clears the value of the "custom" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearCustom() {
      if (HasCustom) {
        ClearOptionalCustom();
      }
    }

    /// <summary>Field number for the "primary" field.</summary>
    public const int PrimaryFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Primary {
      // Same presence pattern: false when unset, the boxed value otherwise.
      get { return HasPrimary ? (bool) optionalPrimary_ : false; }
      set {
        optionalPrimary_ = value;
        optionalPrimaryCase_ = OptionalPrimaryOneofCase.Primary;
      }
    }
    /// <summary>Gets whether the "primary" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasPrimary {
      get { return optionalPrimaryCase_ == OptionalPrimaryOneofCase.Primary; }
    }
    /// <summary>Clears the value of the "primary" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearPrimary() {
      if (HasPrimary) {
        ClearOptionalPrimary();
      }
    }

    /// <summary>Field number for the "contains_variants" field.</summary>
    public const int ContainsVariantsFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ContainsVariants {
      // Same presence pattern; HasContainsVariants reports whether a value is held.
      get { return HasContainsVariants ? (bool) optionalContainsVariants_ : false; }
      set {
        optionalContainsVariants_ = value;
        optionalContainsVariantsCase_ = OptionalContainsVariantsOneofCase.ContainsVariants;
      }
    }
    /// <summary>Gets whether the "contains_variants" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool HasContainsVariants {
      get { return optionalContainsVariantsCase_ == OptionalContainsVariantsOneofCase.ContainsVariants; }
    }
    /// <summary>Clears the value of the "contains_variants" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearContainsVariants() {
      if (HasContainsVariants) {
        ClearOptionalContainsVariants();
      }
    }

    /// <summary>
    /// Boxed storage for the paid flag; null while the case is None. Each optional flag has its own
    /// slot and case enum, so setting one never clears another.
    /// </summary>
    private object optionalPaid_;
    /// <summary>Enum of possible cases for the "optional_paid" oneof.</summary>
    public enum OptionalPaidOneofCase {
      None = 0,
      /// <summary>
      /// Case values equal the field numbers, so Paid = 6 matches PaidFieldNumber. GetHashCode XORs
      /// these numbers into the hash.
      /// </summary>
      Paid = 6,
    }
    private OptionalPaidOneofCase optionalPaidCase_ = OptionalPaidOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalPaidOneofCase OptionalPaidCase {
      get { return optionalPaidCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalPaid() {
      // Resets the case and the slot together. Afterwards Paid reads false, HasPaid is false, and
      // nothing is written for field 6.
      optionalPaidCase_ = OptionalPaidOneofCase.None;
      optionalPaid_ = null;
    }

    private object optionalHasProductUrl_;
    /// <summary>Enum of possible cases for the "optional_has_product_url" oneof.</summary>
    public enum OptionalHasProductUrlOneofCase {
      None = 0,
      /// <summary>
      /// Case value 9 matches HasProductUrlFieldNumber, in the same way Paid = 6 matches field 6.
      /// </summary>
      HasProductUrl = 9,
    }
    private OptionalHasProductUrlOneofCase optionalHasProductUrlCase_ = OptionalHasProductUrlOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalHasProductUrlOneofCase OptionalHasProductUrlCase {
      get { return optionalHasProductUrlCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalHasProductUrl() {
      // Resets case and slot together, so HasProductUrl reads false and tag 72 is no longer
      // written.
      optionalHasProductUrlCase_ = OptionalHasProductUrlOneofCase.None;
      optionalHasProductUrl_ = null;
    }

    private object optionalCustom_;
    /// <summary>Enum of possible cases for the "optional_custom" oneof.</summary>
    public enum OptionalCustomOneofCase {
      None = 0,
      /// <summary>
      /// Case value 10 matches CustomFieldNumber.
      /// </summary>
      Custom = 10,
    }
    private OptionalCustomOneofCase optionalCustomCase_ = OptionalCustomOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalCustomOneofCase OptionalCustomCase {
      get { return optionalCustomCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalCustom() {
      optionalCustomCase_ = OptionalCustomOneofCase.None;
      optionalCustom_ = null;
    }

    private object optionalPrimary_;
    /// <summary>Enum of possible cases for the "optional_primary" oneof.</summary>
    public enum OptionalPrimaryOneofCase {
      None = 0,
      /// <summary>
      /// Case value 11 matches PrimaryFieldNumber.
      /// </summary>
      Primary = 11,
    }
    private OptionalPrimaryOneofCase optionalPrimaryCase_ = OptionalPrimaryOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalPrimaryOneofCase OptionalPrimaryCase {
      get { return optionalPrimaryCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalPrimary() {
      optionalPrimaryCase_ = OptionalPrimaryOneofCase.None;
      optionalPrimary_ = null;
    }

    private object optionalContainsVariants_;
    /// <summary>Enum of possible cases for the "optional_contains_variants" oneof.</summary>
    public enum OptionalContainsVariantsOneofCase {
      None = 0,
      /// <summary>
      /// Case value 12 matches ContainsVariantsFieldNumber.
      /// </summary>
      ContainsVariants = 12,
    }
    private OptionalContainsVariantsOneofCase optionalContainsVariantsCase_ = OptionalContainsVariantsOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public OptionalContainsVariantsOneofCase OptionalContainsVariantsCase {
      get { return optionalContainsVariantsCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void ClearOptionalContainsVariants() {
      optionalContainsVariantsCase_ = OptionalContainsVariantsOneofCase.None;
      optionalContainsVariants_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any other type, and the typed overload treats null as not
      // equal.
      return Equals(other as FindPackagesFilterCriteria);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FindPackagesFilterCriteria other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null expressions as equal and one null as unequal; otherwise it
      // defers to Expression.Equals.
      if (!object.Equals(Expression, other.Expression)) return false;
      // The lists compare element by element, so order matters: [A, B] and [B, A] are unequal.
      if(!revisionsStatuses_.Equals(other.revisionsStatuses_)) return false;
      if(!visibilityStatuses_.Equals(other.visibilityStatuses_)) return false;
      if(!availabilityStatuses_.Equals(other.availabilityStatuses_)) return false;
      if (Liked != other.Liked) return false;
      // Value comparison alone cannot separate unset from an explicit false, since both read
      // false; the case checks further down settle that. Example: one side unset and the other set
      // to false gives equal Paid values (false == false), but OptionalPaidCase differs (None
      // against Paid), so the result is false.
      if (Paid != other.Paid) return false;
      if (Purchased != other.Purchased) return false;
      if (ForUpdate != other.ForUpdate) return false;
      if (HasProductUrl != other.HasProductUrl) return false;
      if (Custom != other.Custom) return false;
      if (Primary != other.Primary) return false;
      if (ContainsVariants != other.ContainsVariants) return false;
      if (OptionalPaidCase != other.OptionalPaidCase) return false;
      if (OptionalHasProductUrlCase != other.OptionalHasProductUrlCase) return false;
      if (OptionalCustomCase != other.OptionalCustomCase) return false;
      if (OptionalPrimaryCase != other.OptionalPrimaryCase) return false;
      if (OptionalContainsVariantsCase != other.OptionalContainsVariantsCase) return false;
      // The static Equals accepts a null set on either side, so two instances without unknown
      // fields compare equal here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each list hash, each present message or flag, and each case
      // number. Fields at their default are skipped, so they add nothing. Example: Paid set to
      // false contributes false.GetHashCode() (0) plus the case value 6, so an explicit false
      // still changes the hash compared with an unset flag.
      int hash = 1;
      if (expression_ != null) hash ^= Expression.GetHashCode();
      hash ^= revisionsStatuses_.GetHashCode();
      hash ^= visibilityStatuses_.GetHashCode();
      hash ^= availabilityStatuses_.GetHashCode();
      if (Liked != false) hash ^= Liked.GetHashCode();
      if (HasPaid) hash ^= Paid.GetHashCode();
      if (Purchased != false) hash ^= Purchased.GetHashCode();
      if (ForUpdate != false) hash ^= ForUpdate.GetHashCode();
      if (HasHasProductUrl) hash ^= HasProductUrl.GetHashCode();
      if (HasCustom) hash ^= Custom.GetHashCode();
      if (HasPrimary) hash ^= Primary.GetHashCode();
      if (HasContainsVariants) hash ^= ContainsVariants.GetHashCode();
      hash ^= (int) optionalPaidCase_;
      hash ^= (int) optionalHasProductUrlCase_;
      hash ^= (int) optionalCustomCase_;
      hash ^= (int) optionalPrimaryCase_;
      hash ^= (int) optionalContainsVariantsCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // JSON diagnostic text; the DebuggerDisplay attribute on the class shows this string.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the whole message to the stream, which writes it through InternalWriteTo.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in field-number order. Tag 10 is field 1 with wire type 2 ((1 << 3) |
      // 2), and WriteMessage puts the nested length before the body.
      if (expression_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Expression);
      }
      // Each list writes through its packed codec; an empty list adds no bytes.
      revisionsStatuses_.WriteTo(ref output, _repeated_revisionsStatuses_codec);
      visibilityStatuses_.WriteTo(ref output, _repeated_visibilityStatuses_codec);
      availabilityStatuses_.WriteTo(ref output, _repeated_availabilityStatuses_codec);
      // Tag 40 is field 5 with wire type 0 ((5 << 3) | 0). A false Liked is skipped, so a reader
      // cannot tell false from absent.
      if (Liked != false) {
        output.WriteRawTag(40);
        output.WriteBool(Liked);
      }
      // Optional flags are written whenever present, even when false. An explicit false Paid
      // becomes the tag byte 48 ((6 << 3) | 0) followed by a 0 byte.
      if (HasPaid) {
        output.WriteRawTag(48);
        output.WriteBool(Paid);
      }
      if (Purchased != false) {
        output.WriteRawTag(56);
        output.WriteBool(Purchased);
      }
      // Tag 64 is field 8 as a varint; like the other plain flags, it is skipped at false.
      if (ForUpdate != false) {
        output.WriteRawTag(64);
        output.WriteBool(ForUpdate);
      }
      // Tags 72, 80, 88 and 96 carry fields 9 to 12. Each optional flag is written whenever its
      // case is set.
      if (HasHasProductUrl) {
        output.WriteRawTag(72);
        output.WriteBool(HasProductUrl);
      }
      if (HasCustom) {
        output.WriteRawTag(80);
        output.WriteBool(Custom);
      }
      if (HasPrimary) {
        output.WriteRawTag(88);
        output.WriteBool(Primary);
      }
      if (HasContainsVariants) {
        output.WriteRawTag(96);
        output.WriteBool(ContainsVariants);
      }
      // Unknown fields go last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (expression_ != null) {
        // The 1 is the single tag byte 10. ComputeMessageSize counts the nested body plus its
        // length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Expression);
      }
      // Each list reports its packed size, including its tag and length prefix when it has
      // entries.
      size += revisionsStatuses_.CalculateSize(_repeated_revisionsStatuses_codec);
      size += visibilityStatuses_.CalculateSize(_repeated_visibilityStatuses_codec);
      size += availabilityStatuses_.CalculateSize(_repeated_availabilityStatuses_codec);
      if (Liked != false) {
        // Each bool costs 1 tag byte plus 1 value byte: every tag from 40 to 96 is below 128, and
        // a bool encodes as 0 or 1. Example: Liked true and Paid set to false, with empty lists,
        // no expression and no unknown fields, gives 2 + 2 = 4 bytes.
        size += 1 + 1;
      }
      if (HasPaid) {
        size += 1 + 1;
      }
      if (Purchased != false) {
        size += 1 + 1;
      }
      if (ForUpdate != false) {
        size += 1 + 1;
      }
      if (HasHasProductUrl) {
        size += 1 + 1;
      }
      if (HasCustom) {
        size += 1 + 1;
      }
      if (HasPrimary) {
        size += 1 + 1;
      }
      if (HasContainsVariants) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FindPackagesFilterCriteria other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Merges the nested expression instead of replacing it. A fresh Expression is created only
      // when this side has none, so this object never shares the other's instance, and the two
      // trees combine as Expression.MergeFrom defines.
      if (other.expression_ != null) {
        if (expression_ == null) {
          Expression = new global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression();
        }
        Expression.MergeFrom(other.Expression);
      }
      // Lists are appended, not replaced, and duplicates are kept. Example: [A] merged with [A, B]
      // gives [A, A, B].
      revisionsStatuses_.Add(other.revisionsStatuses_);
      visibilityStatuses_.Add(other.visibilityStatuses_);
      availabilityStatuses_.Add(other.availabilityStatuses_);
      // Plain flags copy only when the other side holds true, so a merge can never turn a true
      // back to false.
      if (other.Liked != false) {
        Liked = other.Liked;
      }
      if (other.Purchased != false) {
        Purchased = other.Purchased;
      }
      if (other.ForUpdate != false) {
        ForUpdate = other.ForUpdate;
      }
      // Optional flags copy whenever the other side has them set, false included, so an explicit
      // false overrides a true held here.
      switch (other.OptionalPaidCase) {
        case OptionalPaidOneofCase.Paid:
          Paid = other.Paid;
          break;
      }

      switch (other.OptionalHasProductUrlCase) {
        case OptionalHasProductUrlOneofCase.HasProductUrl:
          HasProductUrl = other.HasProductUrl;
          break;
      }

      switch (other.OptionalCustomCase) {
        case OptionalCustomOneofCase.Custom:
          Custom = other.Custom;
          break;
      }

      switch (other.OptionalPrimaryCase) {
        case OptionalPrimaryOneofCase.Primary:
          Primary = other.Primary;
          break;
      }

      switch (other.OptionalContainsVariantsCase) {
        case OptionalContainsVariantsOneofCase.ContainsVariants:
          ContainsVariants = other.ContainsVariants;
          break;
      }

      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads from the stream into this instance through InternalMergeFrom, merging into whatever
      // it already holds.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current message, which ends the loop. A tag without a
      // case falls to default and is kept in _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          // A repeated field-1 occurrence merges into the existing expression instead of replacing
          // it, because ReadMessage fills the instance it is given.
          case 10: {
            if (expression_ == null) {
              Expression = new global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression();
            }
            input.ReadMessage(Expression);
            break;
          }
          // Both forms of field 2 are accepted: tag 18 is the packed form (wire type 2) and tag 16
          // is one varint per entry (wire type 0). AddEntriesFrom reads whichever form the tag
          // names and appends to the list.
          case 18:
          case 16: {
            revisionsStatuses_.AddEntriesFrom(ref input, _repeated_revisionsStatuses_codec);
            break;
          }
          // Tags 26 and 24 are the packed and unpacked forms of field 3.
          case 26:
          case 24: {
            visibilityStatuses_.AddEntriesFrom(ref input, _repeated_visibilityStatuses_codec);
            break;
          }
          // Tags 34 and 32 are the packed and unpacked forms of field 4.
          case 34:
          case 32: {
            availabilityStatuses_.AddEntriesFrom(ref input, _repeated_availabilityStatuses_codec);
            break;
          }
          // For scalar flags the last occurrence in the input wins.
          case 40: {
            Liked = input.ReadBool();
            break;
          }
          // Any value read, false included, goes through the setter and sets the case, so an
          // explicit false on the wire comes back with HasPaid true.
          case 48: {
            Paid = input.ReadBool();
            break;
          }
          case 56: {
            Purchased = input.ReadBool();
            break;
          }
          case 64: {
            ForUpdate = input.ReadBool();
            break;
          }
          case 72: {
            HasProductUrl = input.ReadBool();
            break;
          }
          case 80: {
            Custom = input.ReadBool();
            break;
          }
          case 88: {
            Primary = input.ReadBool();
            break;
          }
          case 96: {
            ContainsVariants = input.ReadBool();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the FindPackagesFilterCriteria message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// A node of the expression tree, holding a LogicalOperator, a list of Conditions and a list
      /// of child Expressions. The children are of this same type, so nodes nest to any depth
      /// through Expressions, and copying, comparing and merging a node descend into its children.
      /// </summary>
      [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
      public sealed class Expression : pb::IMessage<Expression>
          , pb::IBufferMessage {
        private static readonly pb::MessageParser<Expression> _parser = new pb::MessageParser<Expression>(() => new Expression());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<Expression> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
          // Index 0 is this type's position among the outer message's nested types.
          get { return global::Content.V1Beta2.FindPackagesFilterCriteria.Descriptor.NestedTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
          get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Expression() {
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Expression(Expression other) : this() {
          // Copy constructor: the operator copies by value, and both lists and the unknown fields
          // are replaced by their own clones.
          operator_ = other.operator_;
          conditions_ = other.conditions_.Clone();
          expressions_ = other.expressions_.Clone();
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public Expression Clone() {
          return new Expression(this);
        }

        /// <summary>Field number for the "operator" field.</summary>
        public const int OperatorFieldNumber = 1;
        /// <summary>
        /// Starts at Invalid, which is 0 and the default, so an unset operator is neither written
        /// nor hashed.
        /// </summary>
        private global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator operator_ = global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Invalid;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator Operator {
          get { return operator_; }
          set {
            operator_ = value;
          }
        }

        /// <summary>Field number for the "conditions" field.</summary>
        public const int ConditionsFieldNumber = 2;

        /// <summary>
        /// Tag 18 is field 2 with wire type 2. Each condition is written as its own
        /// length-delimited entry and read back with Condition.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition> _repeated_conditions_codec
            = pb::FieldCodec.ForMessage(18, global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Parser);
        private readonly pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition> conditions_ = new pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition> Conditions {
          get { return conditions_; }
        }

        /// <summary>Field number for the "expressions" field.</summary>
        public const int ExpressionsFieldNumber = 3;

        /// <summary>
        /// Tag 26 is field 3 with wire type 2. The codec parses children with this same type's
        /// parser, which is where the tree recursion happens.
        /// </summary>
        private static readonly pb::FieldCodec<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression> _repeated_expressions_codec
            = pb::FieldCodec.ForMessage(26, global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Parser);
        private readonly pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression> expressions_ = new pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression>();
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public pbc::RepeatedField<global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression> Expressions {
          get { return expressions_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
          return Equals(other as Expression);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(Expression other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          if (ReferenceEquals(other, this)) {
            return true;
          }
          // Operator first, then both lists element by element and in order, then the unknown
          // fields.
          if (Operator != other.Operator) return false;
          if(!conditions_.Equals(other.conditions_)) return false;
          if(!expressions_.Equals(other.expressions_)) return false;
          return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          // Skipping Invalid keeps the hash of an unset operator equal to that of a fresh
          // instance.
          if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Invalid) hash ^= Operator.GetHashCode();
          hash ^= conditions_.GetHashCode();
          hash ^= expressions_.GetHashCode();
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
          // Tag 8 is field 1 with wire type 0 ((1 << 3) | 0). Invalid (0) is omitted.
          if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Invalid) {
            output.WriteRawTag(8);
            output.WriteEnum((int) Operator);
          }
          conditions_.WriteTo(ref output, _repeated_conditions_codec);
          expressions_.WriteTo(ref output, _repeated_expressions_codec);
          if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
          }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Invalid) {
            // ComputeEnumSize gives the varint length of the enum number. And (1) and Or (2) each
            // take 1 byte, so a set operator adds 1 + 1 = 2 bytes.
            size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operator);
          }
          size += conditions_.CalculateSize(_repeated_conditions_codec);
          size += expressions_.CalculateSize(_repeated_expressions_codec);
          if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
          }
          return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(Expression other) {
          if (other == null) {
            return;
          }
          // An Invalid operator on the other side leaves this side's operator unchanged; any other
          // value overwrites it.
          if (other.Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator.Invalid) {
            Operator = other.Operator;
          }
          // Conditions and child expressions from the other side are appended after the existing
          // ones.
          conditions_.Add(other.conditions_);
          expressions_.Add(other.expressions_);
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
          // Same read loop as the outer message: it stops when ReadTag returns 0, and tags without
          // a case go to _unknownFields.
          while ((tag = input.ReadTag()) != 0) {
          switch(tag) {
              default:
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              case 8: {
                // The cast keeps numbers that are not declared members, so an operator this enum
                // does not list still round-trips.
                Operator = (global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.LogicalOperator) input.ReadEnum();
                break;
              }
              case 18: {
                // Each tag-18 entry parses one Condition and appends it.
                conditions_.AddEntriesFrom(ref input, _repeated_conditions_codec);
                break;
              }
              case 26: {
                // Each tag-26 entry parses one child Expression, recursing into this same method
                // for the child.
                expressions_.AddEntriesFrom(ref input, _repeated_expressions_codec);
                break;
              }
            }
          }
        }

        #region Nested types
        /// <summary>Container for nested types declared in the Expression message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static class Types {
          /// <summary>
          /// Operator held by an Expression node. Invalid (0) is the default, and it is skipped
          /// when writing, hashing and merging. OriginalName keeps the schema spelling for the JSON
          /// text that ToString produces.
          /// </summary>
          public enum LogicalOperator {
            /// <summary>
            /// Default value to satisfy proto3 enum zero constraint.
            /// </summary>
            [pbr::OriginalName("LOGICAL_OPERATOR_INVALID")] Invalid = 0,
            [pbr::OriginalName("LOGICAL_OPERATOR_AND")] And = 1,
            [pbr::OriginalName("LOGICAL_OPERATOR_OR")] Or = 2,
          }

          /// <summary>
          /// A single comparison, made of a ComparisonOperator and at most one value held in the
          /// value oneof. Tag, Name, Id and VariantId share the value_ slot, so setting one
          /// replaces whichever was there, and ValueCase records which one is current.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
          public sealed class Condition : pb::IMessage<Condition>
              , pb::IBufferMessage {
            private static readonly pb::MessageParser<Condition> _parser = new pb::MessageParser<Condition>(() => new Condition());
            private pb::UnknownFieldSet _unknownFields;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pb::MessageParser<Condition> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Index 0 is this type's position among Expression's nested types.
              get { return global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Condition() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Condition(Condition other) : this() {
              // The operator copies by value. Only the currently set value member is copied, so an
              // unset source leaves ValueCase at None.
              operator_ = other.operator_;
              switch (other.ValueCase) {
                case ValueOneofCase.Tag:
                  Tag = other.Tag;
                  break;
                case ValueOneofCase.Name:
                  Name = other.Name;
                  break;
                case ValueOneofCase.Id:
                  Id = other.Id;
                  break;
                case ValueOneofCase.VariantId:
                  VariantId = other.VariantId;
                  break;
              }

              // Unknown fields are copied last, through their own clone.
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public Condition Clone() {
              return new Condition(this);
            }

            #region Nested types
            /// <summary>Container for nested types declared in the Condition message type.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public static class Types {
              /// <summary>
              /// Comparison applied by a Condition. Invalid (0) is the default, and like
              /// LogicalOperator it is skipped when writing, hashing and merging.
              /// </summary>
              public enum ComparisonOperator {
                [pbr::OriginalName("COMPARISON_OPERATOR_INVALID")] Invalid = 0,
                [pbr::OriginalName("COMPARISON_OPERATOR_EQUAL")] Equal = 1,
                [pbr::OriginalName("COMPARISON_OPERATOR_NOT_EQUAL")] NotEqual = 2,
              }
            }
            #endregion

            /// <summary>
            /// Shared slot for the value oneof: a boxed uint for Tag, or a string for Name, Id or
            /// VariantId. It is null when ValueCase is None.
            /// </summary>
            private object value_;
            /// <summary>Enum of possible cases for the "value" oneof.</summary>
            public enum ValueOneofCase {
              None = 0,
              /// <summary>
              /// Case numbers equal the field numbers 2 to 5; GetHashCode XORs the current one into
              /// the hash.
              /// </summary>
              Tag = 2,
              Name = 3,
              Id = 4,
              VariantId = 5,
            }
            private ValueOneofCase valueCase_ = ValueOneofCase.None;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public ValueOneofCase ValueCase {
              get { return valueCase_; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void ClearValue() {
              // Resets both the case and the slot, leaving no member set.
              valueCase_ = ValueOneofCase.None;
              value_ = null;
            }

            /// <summary>Field number for the "operator" field.</summary>
            public const int OperatorFieldNumber = 1;
            /// <summary>
            /// Starts at Invalid (0), so an unset operator is not written.
            /// </summary>
            private global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator operator_ = global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Invalid;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator Operator {
              get { return operator_; }
              set {
                operator_ = value;
              }
            }

            /// <summary>Field number for the "tag" field.</summary>
            public const int TagFieldNumber = 2;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public uint Tag {
              // Unboxes only when the case is Tag. Reading Tag while a string member is set
              // returns 0 instead of failing the cast.
              get { return HasTag ? (uint) value_ : 0; }
              set {
                // Replaces any member currently held. Example: after Name = "x", setting Tag = 7
                // makes ValueCase Tag and drops the string from the slot.
                value_ = value;
                valueCase_ = ValueOneofCase.Tag;
              }
            }
            /// <summary>Gets whether the "tag" field is set</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool HasTag {
              get { return valueCase_ == ValueOneofCase.Tag; }
            }
            /// <summary>Clears the value of the "tag" field</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void ClearTag() {
              // Clears only when Tag is the current member, so ClearTag leaves a set Name
              // untouched.
              if (HasTag) {
                ClearValue();
              }
            }

            /// <summary>Field number for the "name" field.</summary>
            public const int NameFieldNumber = 3;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public string Name {
              // Returns the slot's string only when Name is current; otherwise it returns the
              // default string.
              get { return HasName ? (string) value_ : ""; }
              set {
                // CheckNotNull throws ArgumentNullException on null, so null is never stored. Use
                // ClearName or ClearValue to remove the value.
                value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                valueCase_ = ValueOneofCase.Name;
              }
            }
            /// <summary>Gets whether the "name" field is set</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool HasName {
              get { return valueCase_ == ValueOneofCase.Name; }
            }
            /// <summary>Clears the value of the "name" field</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void ClearName() {
              if (HasName) {
                ClearValue();
              }
            }

            /// <summary>Field number for the "id" field.</summary>
            public const int IdFieldNumber = 4;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public string Id {
              // Same rule as Name: the slot's string when Id is current, the default string
              // otherwise.
              get { return HasId ? (string) value_ : ""; }
              set {
                // Null is rejected here too, and assigning Id replaces any other member held.
                value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                valueCase_ = ValueOneofCase.Id;
              }
            }
            /// <summary>Gets whether the "id" field is set</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool HasId {
              get { return valueCase_ == ValueOneofCase.Id; }
            }
            /// <summary>Clears the value of the "id" field</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void ClearId() {
              if (HasId) {
                ClearValue();
              }
            }

            /// <summary>Field number for the "variant_id" field.</summary>
            public const int VariantIdFieldNumber = 5;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public string VariantId {
              // Same rule again, for VariantId.
              get { return HasVariantId ? (string) value_ : ""; }
              set {
                // Null is rejected, and assigning VariantId replaces any other member held.
                value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                valueCase_ = ValueOneofCase.VariantId;
              }
            }
            /// <summary>Gets whether the "variant_id" field is set</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool HasVariantId {
              get { return valueCase_ == ValueOneofCase.VariantId; }
            }
            /// <summary>Clears the value of the "variant_id" field</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void ClearVariantId() {
              if (HasVariantId) {
                ClearValue();
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override bool Equals(object other) {
              // Non-Condition arguments become null through the as cast and compare unequal.
              return Equals(other as Condition);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public bool Equals(Condition other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              if (Operator != other.Operator) return false;
              // Getters return defaults for members that are not set, so the value comparisons
              // alone would treat an unset Tag and Tag = 0 as equal. The ValueCase check
              // afterwards separates them.
              if (Tag != other.Tag) return false;
              if (Name != other.Name) return false;
              if (Id != other.Id) return false;
              if (VariantId != other.VariantId) return false;
              if (ValueCase != other.ValueCase) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public override int GetHashCode() {
              int hash = 1;
              // Only present parts contribute; an Invalid operator and unset members leave the
              // hash alone.
              if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Invalid) hash ^= Operator.GetHashCode();
              if (HasTag) hash ^= Tag.GetHashCode();
              if (HasName) hash ^= Name.GetHashCode();
              if (HasId) hash ^= Id.GetHashCode();
              if (HasVariantId) hash ^= VariantId.GetHashCode();
              // XORs in the case number 0 to 5, so an explicit Tag = 0 (case 2) hashes differently
              // from no value (case 0).
              hash ^= (int) valueCase_;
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
              // Tag 8 carries field 1 as a varint and is skipped at Invalid.
              if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Invalid) {
                output.WriteRawTag(8);
                output.WriteEnum((int) Operator);
              }
              // Tag 16 is field 2 with wire type 0. A set Tag of 0 is still written, because
              // presence comes from the case. At most one of these four blocks runs, since only
              // one member can be current.
              if (HasTag) {
                output.WriteRawTag(16);
                output.WriteUInt32(Tag);
              }
              if (HasName) {
                // Tag 26 is field 3 with wire type 2. WriteString writes the UTF-8 byte length and
                // then the bytes, and a set but empty Name is still written.
                output.WriteRawTag(26);
                output.WriteString(Name);
              }
              if (HasId) {
                // Tag 34 is field 4 with wire type 2, written the same way as Name.
                output.WriteRawTag(34);
                output.WriteString(Id);
              }
              if (HasVariantId) {
                // Tag 42 is field 5 with wire type 2 ((5 << 3) | 2).
                output.WriteRawTag(42);
                output.WriteString(VariantId);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public int CalculateSize() {
              int size = 0;
              if (Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Invalid) {
                // The 1 is the tag byte 8, plus the varint length of the operator's number.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operator);
              }
              if (HasTag) {
                // ComputeUInt32Size gives the varint length: 1 byte up to 127, 2 bytes up to
                // 16383, and up to 5 for the largest uint. Example: Tag = 300 adds 1 + 2 = 3
                // bytes.
                size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Tag);
              }
              if (HasName) {
                // ComputeStringSize covers the length prefix and the UTF-8 bytes. Example: Name =
                // "abc" adds 1 + (1 + 3) = 5 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
              }
              if (HasId) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
              }
              if (HasVariantId) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(VariantId);
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
            public void MergeFrom(Condition other) {
              if (other == null) {
                return;
              }
              // An Invalid operator on the other side leaves this side's operator unchanged.
              if (other.Operator != global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator.Invalid) {
                Operator = other.Operator;
              }
              // The other side's value replaces this one only when the other has a value set. When
              // both hold different members, the other's wins: this Tag = 7 merged with other Id =
              // "a" ends with ValueCase Id.
              switch (other.ValueCase) {
                case ValueOneofCase.Tag:
                  Tag = other.Tag;
                  break;
                case ValueOneofCase.Name:
                  Name = other.Name;
                  break;
                case ValueOneofCase.Id:
                  Id = other.Id;
                  break;
                case ValueOneofCase.VariantId:
                  VariantId = other.VariantId;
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
              // The loop ends when ReadTag returns 0; unhandled tags are kept in _unknownFields.
              while ((tag = input.ReadTag()) != 0) {
              switch(tag) {
                  default:
                    _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                  case 8: {
                    // The cast keeps comparison numbers that the enum does not declare.
                    Operator = (global::Content.V1Beta2.FindPackagesFilterCriteria.Types.Expression.Types.Condition.Types.ComparisonOperator) input.ReadEnum();
                    break;
                  }
                  case 16: {
                    // Each value tag replaces the current oneof member, so input holding tag 16
                    // and then tag 26 ends up with Name; the last value on the wire wins.
                    Tag = input.ReadUInt32();
                    break;
                  }
                  case 26: {
                    // ReadString decodes UTF-8 and never yields null, so the setter's null check
                    // does not fire while parsing.
                    Name = input.ReadString();
                    break;
                  }
                  case 34: {
                    Id = input.ReadString();
                    break;
                  }
                  case 42: {
                    VariantId = input.ReadString();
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
    #endregion

  }
  #endregion

}

#endregion Designer generated code
