/*
 * Wraps a single BuildingId as an immutable value whose equality, hash and text all come straight
 * from that identifier. Two instances match exactly when their ids are equal under BuildingId's
 * own Equals, and the printed form is "DetectedBuilding { Id = ... }" using the id's ToString.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace Eltador.BuildingPerformance
{
    public readonly struct DetectedBuilding : IEquatable<DetectedBuilding>
    {
        public BuildingId Id { get; init; }
        public DetectedBuilding(BuildingId Id)
        {
            this.Id = Id;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("DetectedBuilding");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }
        private bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Id = ");
            builder.Append(Id.ToString());
            return true;
        }
        public static bool operator !=(DetectedBuilding left, DetectedBuilding right)
        {
            return !(left == right);
        }
        public static bool operator ==(DetectedBuilding left, DetectedBuilding right)
        {
            return left.Equals(right);
        }
        public override int GetHashCode()
        {
            // Returns the id's hash directly with no mixing, since the id is the only member, so
            // this value and its id always share a hash.
            return EqualityComparer<BuildingId>.Default.GetHashCode(this.Id);
        }
        public override bool Equals(object? obj)
        {
            // Null or any other type yields false; a boxed DetectedBuilding is unboxed and
            // compared by id.
            return obj is DetectedBuilding && Equals((DetectedBuilding)obj);
        }
        public bool Equals(DetectedBuilding other)
        {
            return EqualityComparer<BuildingId>.Default.Equals(Id, other.Id);
        }
        public void Deconstruct(out BuildingId Id)
        {
            Id = this.Id;
        }
    }
}
