/*
 * Protocol Buffers message returned by FindNewerPackagesRevisionsAsync, carrying a repeated field
 * 1 of RevisionIdentity entries. Parsing enters through Parser or MergeFrom(CodedInputStream) and
 * ends in InternalMergeFrom, which appends each identity it reads and keeps unrecognized fields in
 * _unknownFields. Serialization enters through WriteTo and ends in InternalWriteTo. CalculateSize
 * uses the same codec as the write path, so the sizes it reports match the output. Equals,
 * GetHashCode and the copy constructor each take both the list and the unknown fields into
 * account.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace Content.V1Beta2
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindNewerPackagesRevisionsResponse : IMessage<FindNewerPackagesRevisionsResponse>, IMessage, IEquatable<FindNewerPackagesRevisionsResponse>, IDeepCloneable<FindNewerPackagesRevisionsResponse>, IBufferMessage
    {
        public const int IdentitiesFieldNumber = 1;

        private static readonly MessageParser<FindNewerPackagesRevisionsResponse> _parser = new MessageParser<FindNewerPackagesRevisionsResponse>(() => new FindNewerPackagesRevisionsResponse());
        /// <summary>
        /// Tag 10 = (1 &lt;&lt; 3) | 2, meaning field 1 with the length-delimited wire type.
        /// Reading, writing and size calculation all go through this shared codec.
        /// </summary>
        private static readonly FieldCodec<RevisionIdentity> _repeated_identities_codec = FieldCodec.ForMessage(10u, RevisionIdentity.Parser);

        /// <summary>
        /// Assigned only by the constructors and never null. The Identities property exposes this
        /// same instance, so callers edit the list in place instead of assigning a new one.
        /// </summary>
        private readonly RepeatedField<RevisionIdentity> identities_ = new RepeatedField<RevisionIdentity>();
        /// <summary>
        /// Null until the parser or a merge brings in a field with an unknown tag. The write, size
        /// and hash paths check it before use.
        /// </summary>
        private UnknownFieldSet _unknownFields;

        public static MessageParser<FindNewerPackagesRevisionsResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return PackagesApiReflection.Descriptor.MessageTypes[13]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FindNewerPackagesRevisionsResponse()
        {
        }

        public FindNewerPackagesRevisionsResponse(FindNewerPackagesRevisionsResponse other) : this()
        {
            // Copies the list so that edits to the clone do not reach the source.
            identities_ = other.identities_.Clone();
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FindNewerPackagesRevisionsResponse Clone()
        {
            return new FindNewerPackagesRevisionsResponse(this);
        }

        public RepeatedField<RevisionIdentity> Identities
        {
            get { return identities_; }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FindNewerPackagesRevisionsResponse);
        }

        public bool Equals(FindNewerPackagesRevisionsResponse other)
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

        public void MergeFrom(FindNewerPackagesRevisionsResponse other)
        {
            if (other == null)
            {
                return;
            }
            // Entries from other are appended after the existing ones. For example, 1 identity
            // merged into 4 gives 5.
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
            // A zero tag marks the end of this message's input and stops the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        identities_.AddEntriesFrom(ref input, _repeated_identities_codec);
                        break;
                    default:
                        // Unrecognized tags are stored instead of skipped, so they survive being
                        // written out again.
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
	}
}
