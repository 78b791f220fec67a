/*
 * Protocol Buffers message whose single field 1 holds a nested Representation; it is returned by
 * FindRepresentationByIdAsync. A null representation_ means the field is absent: writing and
 * sizing skip it, hashing leaves it out, and Equals treats two nulls as equal. The copy
 * constructor clones the nested message and MergeFrom merges into it, so a copy never shares its
 * Representation with the source. Unrecognized input fields are kept in _unknownFields and written
 * back after field 1.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Content.V1Beta2
{
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindRepresentationByIdResponse : IMessage<FindRepresentationByIdResponse>, IMessage, IEquatable<FindRepresentationByIdResponse>, IDeepCloneable<FindRepresentationByIdResponse>, IBufferMessage
    {
        public const int RepresentationFieldNumber = 1;

        private static readonly MessageParser<FindRepresentationByIdResponse> _parser = new MessageParser<FindRepresentationByIdResponse>(() => new FindRepresentationByIdResponse());

        /// <summary>
        /// Null until it is set, parsed or merged in. The setter accepts null, which clears the
        /// field.
        /// </summary>
        private Representation representation_;
        private UnknownFieldSet _unknownFields;

        public static MessageParser<FindRepresentationByIdResponse> Parser
        {
            get { return _parser; }
        }

        public static MessageDescriptor Descriptor
        {
            get { return PackagesApiReflection.Descriptor.MessageTypes[15]; }
        }

        MessageDescriptor IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        public FindRepresentationByIdResponse()
        {
        }

        public FindRepresentationByIdResponse(FindRepresentationByIdResponse other) : this()
        {
            // Clones the nested message instead of sharing it, so later edits to either copy do
            // not leak into the other.
            representation_ = other.representation_ != null ? other.representation_.Clone() : null;
            _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
        }

        public FindRepresentationByIdResponse Clone()
        {
            return new FindRepresentationByIdResponse(this);
        }

        public Representation Representation
        {
            get { return representation_; }
            set { representation_ = value; }
        }

        public override bool Equals(object other)
        {
            return Equals(other as FindRepresentationByIdResponse);
        }

        public bool Equals(FindRepresentationByIdResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals covers the null cases: both null counts as equal and only one null
            // does not. Otherwise Representation's own Equals decides.
            if (!object.Equals(Representation, other.Representation))
            {
                return false;
            }
            return object.Equals(_unknownFields, other._unknownFields);
        }

        public override int GetHashCode()
        {
            int hash = 1;
            if (representation_ != null)
            {
                hash ^= Representation.GetHashCode();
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
            if (representation_ != null)
            {
                // Tag 10 is (1 << 3) | 2, a length-delimited field 1, and is followed by the
                // nested message's length and bytes.
                output.WriteRawTag(10);
                output.WriteMessage(Representation);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (representation_ != null)
            {
                // One tag byte plus ComputeMessageSize, which counts both the length prefix and
                // the nested message's own size.
                size += 1 + CodedOutputStream.ComputeMessageSize(Representation);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        public void MergeFrom(FindRepresentationByIdResponse other)
        {
            if (other == null)
            {
                return;
            }
            if (other.representation_ != null)
            {
                // An empty Representation is created first, so the fields of other merge into it
                // instead of replacing the whole object.
                if (representation_ == null)
                {
                    Representation = new Representation();
                }
                Representation.MergeFrom(other.Representation);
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
                        // Reading into the existing object makes repeated occurrences of field 1
                        // in the input merge together, instead of the last one winning.
                        if (representation_ == null)
                        {
                            Representation = new Representation();
                        }
                        input.ReadMessage(Representation);
                        break;
                    default:
                        _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                }
            }
        }
	}
}
