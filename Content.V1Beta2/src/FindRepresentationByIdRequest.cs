/*
 * Protocol Buffers message holding two string fields, a package id (field 1) and a representation
 * id (field 2); it is the request of FindRepresentationByIdAsync. Both strings default to empty,
 * and an empty string counts as unset: writing, sizing, hashing and merging all skip it, while
 * Equals compares the strings directly. Parsing flows through ReadRawMessage into
 * InternalMergeFrom and writing through WriteRawMessage into InternalWriteTo. CalculateSize
 * follows the same per-field checks, so its count matches what is written. Unrecognized fields are
 * kept in _unknownFields and written back out after the known ones.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Content.V1Beta2
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindRepresentationByIdRequest : IMessage<FindRepresentationByIdRequest>, IMessage, IEquatable<FindRepresentationByIdRequest>, IDeepCloneable<FindRepresentationByIdRequest>, IBufferMessage
    {
        public const int PackageIdFieldNumber = 1;
        public const int RepresentationIdFieldNumber = 2;

        private static readonly MessageParser<FindRepresentationByIdRequest> _parser = new MessageParser<FindRepresentationByIdRequest>(() => new FindRepresentationByIdRequest());

        /// <summary>
        /// Initialized to empty, not null, so the Length checks below never see null, and the
        /// setters keep it that way.
        /// </summary>
        private string packageId_ = "";
        private string representationId_ = "";
        private UnknownFieldSet _unknownFields;

        public static MessageParser<FindRepresentationByIdRequest> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return PackagesApiReflection.Descriptor.MessageTypes[14]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FindRepresentationByIdRequest()
        {
        }

        public FindRepresentationByIdRequest(FindRepresentationByIdRequest other) : this()
        {
            packageId_ = other.packageId_;
            representationId_ = other.representationId_;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FindRepresentationByIdRequest Clone()
        {
            return new FindRepresentationByIdRequest(this);
        }

        public string PackageId
        {
            get { return packageId_; }
            // CheckNotNull throws ArgumentNullException on null, so an absent id has to be given
            // as the empty string.
            set { packageId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public string RepresentationId
        {
            get { return representationId_; }
            // Same null rule as PackageId: assigning null throws, and empty means unset.
            set { representationId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FindRepresentationByIdRequest);
        }

        public bool Equals(FindRepresentationByIdRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (PackageId != other.PackageId)
            {
                return false;
            }
            if (RepresentationId != other.RepresentationId)
            {
                return false;
            }
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            // Empty strings add nothing to the hash. A message with both ids empty and no unknown
            // fields therefore hashes to 1.
            if (PackageId.Length != 0)
            {
                hash ^= PackageId.GetHashCode();
            }
            if (RepresentationId.Length != 0)
            {
                hash ^= RepresentationId.GetHashCode();
            }
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (PackageId.Length != 0)
            {
                // Raw tag 10 is (1 << 3) | 2, meaning field 1 and length-delimited. The field is
                // left out entirely when the id is empty.
                output.WriteRawTag(10);
                output.WriteString(PackageId);
            }
            if (RepresentationId.Length != 0)
            {
                // 18 is (2 << 3) | 2, which is field 2 with the same length-delimited wire type.
                output.WriteRawTag(18);
                output.WriteString(RepresentationId);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (PackageId.Length != 0)
            {
                // One byte for the tag plus the length prefix and the UTF-8 bytes. For "abc" that
                // is 1 + 1 + 3 = 5.
                size += 1 + CodedOutputStream.ComputeStringSize(PackageId);
            }
            if (RepresentationId.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(RepresentationId);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(FindRepresentationByIdRequest other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-empty values overwrite, so a merge can never clear an id back to empty.
            if (other.PackageId.Length != 0)
            {
                PackageId = other.PackageId;
            }
            if (other.RepresentationId.Length != 0)
            {
                RepresentationId = other.RepresentationId;
            }
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        // Assignment, not append: if field 1 occurs twice in the input, the later
                        // value wins.
                        PackageId = input.ReadString();
                        break;
                    case 18:
                        RepresentationId = input.ReadString();
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
	}
}
