/*
 * Protocol Buffers message with one repeated field, number 1, holding a list of RevisionIdentity
 * entries; it is the request of FindNewerPackagesRevisionsAsync. Reading runs from Parser or
 * MergeFrom(CodedInputStream) through ReadRawMessage into InternalMergeFrom, which appends
 * identities and keeps any unrecognized field in _unknownFields. Writing runs from WriteTo through
 * WriteRawMessage into InternalWriteTo. CalculateSize walks the same fields with the same codec,
 * so its count matches the bytes written. Equality, hashing and cloning all cover both the list
 * and the unknown fields.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Content.V1Beta2
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindNewerPackagesRevisionsRequest : IMessage<FindNewerPackagesRevisionsRequest>, IMessage, IEquatable<FindNewerPackagesRevisionsRequest>, IDeepCloneable<FindNewerPackagesRevisionsRequest>, IBufferMessage
    {
        public const int IdentitiesFieldNumber = 1;

        private static readonly MessageParser<FindNewerPackagesRevisionsRequest> _parser = new MessageParser<FindNewerPackagesRevisionsRequest>(() => new FindNewerPackagesRevisionsRequest());
        /// <summary>
        /// Tag 10 is field 1 shifted left three bits with wire type 2, which is length-delimited:
        /// (1 &lt;&lt; 3) | 2 = 10. Writing, sizing and reading all share this one codec, so they
        /// agree on the format.
        /// </summary>
        private static readonly FieldCodec<RevisionIdentity> _repeated_identities_codec = FieldCodec.ForMessage(10u, RevisionIdentity.Parser);

        /// <summary>
        /// The constructors are the only places that assign this list, and it is never null.
        /// Identities hands it out directly, so callers add or remove entries in place.
        /// </summary>
        private readonly RepeatedField<RevisionIdentity> identities_ = new RepeatedField<RevisionIdentity>();
        /// <summary>
        /// Stays null until an unrecognized field is parsed or merged in, which is why writing,
        /// sizing and hashing test it first.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public static MessageParser<FindNewerPackagesRevisionsRequest> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return PackagesApiReflection.Descriptor.MessageTypes[12]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FindNewerPackagesRevisionsRequest()
        {
        }

        public FindNewerPackagesRevisionsRequest(FindNewerPackagesRevisionsRequest other) : this()
        {
            // The list is copied, so the new message and the source can be changed independently.
            identities_ = other.identities_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FindNewerPackagesRevisionsRequest Clone()
        {
            return new FindNewerPackagesRevisionsRequest(this);
        }

        public RepeatedField<RevisionIdentity> Identities
        {
            get { return identities_; }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FindNewerPackagesRevisionsRequest);
        }

        public bool Equals(FindNewerPackagesRevisionsRequest other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (!identities_.Equals(other.identities_))
            {
                return false;
            }
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            hash ^= identities_.GetHashCode();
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
            identities_.WriteTo(ref output, _repeated_identities_codec);
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            size += identities_.CalculateSize(_repeated_identities_codec);
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(FindNewerPackagesRevisionsRequest other)
        {
            if (other == null)
            {
                return;
            }
            // Appends rather than replaces: merging a message holding 2 identities into one
            // holding 3 leaves 5.
            identities_.Add(other.identities_);
            _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 once this message's input is used up, which ends the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        identities_.AddEntriesFrom(ref input, _repeated_identities_codec);
                        break;
                    default:
                        // Any other tag is kept rather than dropped, so serializing again
                        // preserves fields this type does not know.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
	}
}
